/*
 * Root COM contract: reaches the current project and a licence flag, and controls the project file
 * and the lifecycle of the database connection.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    [Guid("C99AB57A-65F6-4766-B930-951D156D2715")]
    public interface ISIAPI
    {
        [DispId(1)]
        ISIAPIProject Project { get; }

        [DispId(2)]
        bool IsLicensed { get; }

        [DispId(3)]
        void OpenProject (string filename);

        void CloseProject();

        /// <summary>
        /// Hidden from COM, so only .NET callers get the raw connection.
        /// </summary>
        [ComVisible(false)]
        System.Data.Common.DbConnection DbConnection { get; }

        void SubmitDataChanges();

        void OpenDbConnection();

        void CloseDbConnection();
    }
}
