/*
 * Exposes a COM-visible facade that opens a SQL Server Compact project file through a data context
 * and hands that context and its current project to one shared project wrapper. The constructor
 * runs the bootstrapper and creates the wrapper once. OpenProject and CloseProject then swap the
 * context in and out of that wrapper. Submitting changes and opening or closing the raw connection
 * act on whatever context is open, and do nothing when none is.
 */
using System;
using System.Data.SqlServerCe;
using System.Data.Common;
using System.Data.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.IO;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [ComVisible(true)]
    [Guid("8F21AE41-80B9-4b18-B71C-97F8B83A8063")]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class SIAPI : ISIAPI
    {
        /// <summary>
        /// Null whenever no project is open, which is why every member checks it before use.
        /// </summary>
        private SIProjectDB _context;
        private SIAPIProject _project;
        private bool _initialised;

        // Constructor
        public SIAPI()
        {
            try
            {
                // If this or the wrapper creation throws, the exception is swallowed, so _project
                // can stay null and Project then returns null.
                SIAPIBootstrapper.Initialise();

                // Initialise the project object
                _project = new SIAPIProject();

                _initialised = true;

            }
            catch (Exception)
            {
                _initialised = false;
            }

        }

        // Destructor
        ~SIAPI() { }

        // Expose wrapper classes for the main modules
        public ISIAPIProject Project { get { return _project; } }

        // Indicator if the current license is valid
        public bool IsLicensed { get { return SIAPIBootstrapper.IsLicensed; } }

        #region Methods

        public void OpenProject(string filename)
        {
            // A missing file or a failure while opening is thrown, so COM callers get an
            // error back.
            if (File.Exists(filename))
            {
                try
                {
                    if (_context != null)
                    {
                        if (_context.Connection != null)
                        {
                            // Asking for the file that is already open returns at once. Any other
                            // file closes the current one first, so only one context is held at a
                            // time.
                            if (_context.Connection.Database.Equals(filename))
                            {
                                return;
                            }
                            else
                            {
                                CloseProject();
                            }
                        }
                    }

                    // The context is stored before its connection opens, so if Open fails the
                    // catch below can still close and dispose it.
                    _context = new SIProjectDB(new SqlCeConnection(string.Format("DataSource={0}", filename)));
                    _context.Connection.Open();

                    // The wrapper receives both the context and its current project, and
                    // CloseProject clears both.
                    _project.InternalContext = _context;
                    _project.InternalProject = _context.CurrentProject;
                }
                catch (Exception)
                {
                    // Returns to the no-project state before the original exception is rethrown.
                    CloseProject();
                    throw;
                }
            }
            else
            {
                throw new FileNotFoundException("Project file does not exist.", filename);
            }
        }

        public void CloseProject()
        {
            try
            {
                if (_context != null)
                {
                    if (_context.Connection != null)
                    {
                        _context.Connection.Close();
                    }
                    _context.Dispose();
                    _context = null;
                    _project.InternalProject = null;
                    _project.InternalContext = null;
                }
            }
            catch (Exception e)
            {
                // Errors while closing are shown to the user instead of thrown, so a failing close
                // inside OpenProject's catch does not replace the exception being rethrown.
                MessageBox.Show(e.Message);
            }
        }

        [ComVisible(false)]
        public DbConnection DbConnection
        {
            get
            {
                // Returns null when no project is open.
                if (_context != null)
                {
                    return _context.Connection;
                }
                else
                {
                    return null;
                }
            }
        }
        public void SubmitDataChanges()
        {
            if (_context != null)
            {
                _context.SubmitChanges();
            }
        }

        /// <summary>
        /// Reopens the connection of the open project after CloseDbConnection without creating a
        /// new context.
        /// </summary>
        public void OpenDbConnection()
        {
            if (_context != null && _context.Connection != null)
            {
                _context.Connection.Open();
            }
        }

        public void CloseDbConnection()
        {
            if (_context != null && _context.Connection != null)
            {
                _context.Connection.Close();
            }
        }

        #endregion
    }
}
