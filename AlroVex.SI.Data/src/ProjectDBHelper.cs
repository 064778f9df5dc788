/*
 * Keeps one process-wide project database context and reads the project, its version and stored
 * user models through it. Context must be set before any other member is used, and only Project
 * checks for that. User models are serialized with DataContractSerializer, deflate-compressed and
 * saved as binary rows keyed by signature. GetUserModel finds a row by signature and rebuilds the
 * Model through GetModel.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization;
using AlroVex.SI.Resources;

namespace AlroVex.SI.Data
{
    internal static class ProjectDBHelper
    {
        private static SIProjectDB _context;

        public static SIProjectDB Context
        {
            get { return _context; }
            set { _context = value; }
        }

        public static Project Project
        {
            get
            {
                if (_context == null)
                    throw new Exception("No context set");

                return _context.Projects
                               .FirstOrDefault();
            }
        }

        public static int Version
        {
            get
            {
                // With no Versions row, FirstOrDefault yields null and reading Version_id throws.
                return _context.Versions
                               .FirstOrDefault()
                               .Version_id;
            }
        }

        public static System.Collections.Generic.IEnumerable<Repository_model_custom> EmbeddedUserModels
        {
            get { return _context.Repository_model_customs; }
        }

        public static bool HasEmbeddedUserModel(string signature)
        {
            try
            {
                // Any exception, including one from an unset context, is reported as no match.
                return EmbeddedUserModels
                    .FirstOrDefault(i => i.Modelsignature == signature) != null;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public static void AddUserModel(Model model)
        {
            using (MemoryStream streamIn = new MemoryStream())
            using (MemoryStream streamOut = new MemoryStream())
            using (var compress = new DeflateStream(streamOut, CompressionMode.Compress, true))
            {
                var ser = new DataContractSerializer(typeof(Model));
                ser.WriteObject(streamIn, model);
                // WriteTo copies the whole buffer whatever Position is, so streamIn needs no
                // rewind after serialization.
                streamIn.WriteTo(compress);
                // Closing flushes the final deflate block into streamOut, and leaveOpen keeps
                // streamOut readable for the copy below.
                compress.Close();

                streamOut.Position = 0;
                var arr = new byte[streamOut.Length];
                streamOut.Read(arr, 0, (int)streamOut.Length);

                var item = new Repository_model_custom();
                item.Modelsignature = model.Signature;
                item.Base_model_id = model.Base_model_id;
                item.Model_stream = new System.Data.Linq.Binary(arr);
                item.Displayname = model.DisplayName;

                _context.Repository_model_customs.InsertOnSubmit(item);
                _context.SubmitChanges();
            }
        }
        
        public static Model GetUserModel(string signature)
        {
            // With no matching signature, FirstOrDefault yields null and GetModel throws, so check
            // HasEmbeddedUserModel first.
            var model = _context.Repository_model_customs
                .FirstOrDefault(i => i.Modelsignature == signature)
                .GetModel();

            return model;
        }
    }
}
