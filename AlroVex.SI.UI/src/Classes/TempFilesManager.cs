using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;

namespace AlroVex.SI.UI.Classes
{
	/// <summary>
	/// Tracks two kinds of temp files. Shared files have fixed names in the temp folder, so several
	/// running instances use the same copies. Transitory files are per use and are always deleted
	/// at cleanup.
	/// </summary>
	class TempFilesManager
	{
		#region Static fields

		static List<string>
			_sharedTempFiles,
			_transitoryTempFiles;

		static string _tempFilePath;

		#endregion Static fields
		#region Static methods

		static TempFilesManager()
		{
		}

		#endregion Static methods
		#region Instance methods

		/// <summary>
		/// Must run before any other member. Until then the lists and path are null, and the path
		/// properties would combine with a null folder.
		/// </summary>
		public static void InitialiseTempFiles()
		{
			// Create empty list
			_tempFilePath = System.IO.Path.GetTempPath();
			_sharedTempFiles = new List<string>();
			_transitoryTempFiles = new List<string>();

			// Setup
			CreateSharedFiles();
		}

		/// <summary>
		/// The null checks let this run safely even if InitialiseTempFiles was never called.
		/// </summary>
		public static void CleanupTempFiles(bool isAnotherInstanceRunning)
		{
			// Delete shared temp files, unless another instance is running,
			// then just empty the list
			if (_sharedTempFiles != null)
			{
				// Another instance may still be reading the shared files, so they are only
				// forgotten, not deleted.
				if (!isAnotherInstanceRunning)
				{
					foreach (string filename in _sharedTempFiles)
					{
						try
						{
							File.Delete(filename);
						}
						catch (Exception)
						{
							// do nothing - we are trying to close down here,
							// so may miss deleting some files..
						}
					}
				}
				_sharedTempFiles.Clear();
			}
			// Delete transitory temp files, and clear list
			if (_transitoryTempFiles != null)
			{
				foreach (string filename in _transitoryTempFiles)
				{
					try
					{
						File.Delete(filename);
					}
					catch (Exception)
					{
						// do nothing - we are trying to close down here,
						// so may miss deleting some files..
					}
				}
				_transitoryTempFiles.Clear();
			}
		}

		#region Shared temp files

		/// <summary>
		/// Overwrites any existing copies with the same fixed names.
		/// </summary>
		static void CreateSharedFiles()
		{
			// Create temp css file for printing
			string tempFilePath = CSSPath;

			SaveResourceToFile("Reports/EvmeVik.css", tempFilePath);

			// A path is recorded even if the save failed, so cleanup may try to delete a file that
			// does not exist. That failure is swallowed.
			_sharedTempFiles.Add(tempFilePath);


			// Create temp SI logo image file
			tempFilePath = EvmeVikLogoPath;

			SaveResourceToFile("images/SILogo150x30.png", tempFilePath);

			_sharedTempFiles.Add(tempFilePath);


			// Create temp signal icon image file
			tempFilePath = SignalIconPath;

			SaveResourceToFile("images/SignalIcon.png", tempFilePath);

			_sharedTempFiles.Add(tempFilePath);


			// Create temp roundabout icon image file
			tempFilePath = RoundaboutIconPath;

			SaveResourceToFile("images/RoundaboutIcon.png", tempFilePath);

			_sharedTempFiles.Add(tempFilePath);


			// Create temp legs and lanes icon image file
			tempFilePath = LegsLanesIconPath;

			SaveResourceToFile("images/LegsLanesIcon.png", tempFilePath);

			_sharedTempFiles.Add(tempFilePath);


			// Create temp movements and green icon image file
			tempFilePath = MovementsGreenIconPath;

			SaveResourceToFile("images/MovementsGreenIcon.png", tempFilePath);

			_sharedTempFiles.Add(tempFilePath);


			// Create temp graphs icon image file
			tempFilePath = GraphIconPath;

			SaveResourceToFile("images/GraphIcon.png", tempFilePath);

			_sharedTempFiles.Add(tempFilePath);


			// Create temp model settings icon image file
			tempFilePath = ModelSettingsIconPath;

			SaveResourceToFile("images/ModelSettingsIcon.png", tempFilePath);

			_sharedTempFiles.Add(tempFilePath);
		}

		/// <summary>
		/// Copies an application resource to disk in 4096 byte chunks. Any failure, including a
		/// missing resource, leaves no exception and possibly a partial or empty file.
		/// </summary>
		static void SaveResourceToFile(string resourceUriString, string filePathString)
		{
			try
			{
				using (System.IO.Stream
					output = File.Create(filePathString),
					input = Application.GetResourceStream(new Uri(resourceUriString, UriKind.Relative)).Stream)
				{
					byte[] buffer = new byte[4096];
					int read;
					while ((read = input.Read(buffer, 0, 4096)) > 0)
					{
						output.Write(buffer, 0, read);
					}
				}
			}
			catch (Exception)
			{
				// do nothing - a missing temp file is not fatal
			}
		}

		#endregion Shared temp files
		#endregion Instance methods
		#region Properties

		#region Transitory temp files

		public static string TransitoryTempPath
		{
			get { return _tempFilePath; }
		}

		#endregion Transitory temp files
		#region Shared temp files

		public static string EvmeVikLogoPath
		{
			get { return System.IO.Path.Combine(_tempFilePath, "SI5Logo150x30.png"); }
		}

		public static string CSSPath
		{
			get { return System.IO.Path.Combine(_tempFilePath, "FenleDex.css"); }
		}

		public static string SignalIconPath
		{
			get { return System.IO.Path.Combine(_tempFilePath, "SI5SignalIcon.png"); }
		}

		public static string RoundaboutIconPath
		{
			get { return System.IO.Path.Combine(_tempFilePath, "SI5RoundaboutIcon.png"); }
		}

		public static string LegsLanesIconPath
		{
			get { return System.IO.Path.Combine(_tempFilePath, "SI5LegsLanesIcon.png"); }
		}

		public static string MovementsGreenIconPath
		{
			get { return System.IO.Path.Combine(_tempFilePath, "SI5MovementsGreenIcon.png"); }
		}

		public static string GraphIconPath
		{
			get { return System.IO.Path.Combine(_tempFilePath, "SI5GraphIcon.png"); }
		}

		public static string ModelSettingsIconPath
		{
			get { return System.IO.Path.Combine(_tempFilePath, "SI5ModelSettingsIcon.png"); }
		}

		#endregion Shared temp files
		#endregion Properties
		#region Support methods

		/// <summary>
		/// Random name without extension. The file is not created here, and only its path is
		/// recorded for cleanup.
		/// </summary>
		public static string AllocateTransitoryTempFile()
		{
			string filename =
				System.IO.Path.Combine(TransitoryTempPath, System.IO.Path.GetRandomFileName());
			_transitoryTempFiles.Add(filename);

			return filename;
		}

		/// <summary>
		/// Only deletes files this manager allocated. Unknown names are ignored.
		/// </summary>
		public static void DeleteTransitoryTempFile(string filename)
		{
			try
			{
				if (_transitoryTempFiles.Contains(filename))
				{
					File.Delete(filename);
					_transitoryTempFiles.Remove(filename);
				}
			}
			catch(Exception)
			{
				// ignore any failure to delete the file
			}
		}

		public static string AllocateTransitoryTempHtmlFile()
		{
			return AllocateTransitoryTempFile("htm");
		}

		/// <summary>
		/// Example: extension "htm" gives something like temp\abc12xyz.def.htm, because
		/// GetRandomFileName already contains a dot.
		/// </summary>
		public static string AllocateTransitoryTempFile(string extension)
		{
			string filename =
				System.IO.Path.Combine(TransitoryTempPath, 
				string.Format("{0}.{1}",
				System.IO.Path.GetRandomFileName(),
				extension));
			_transitoryTempFiles.Add(filename);

			return filename;
		}

		/// <summary>
		/// The name is taken relative to the temp folder. Registering the same name twice adds it
		/// only once.
		/// </summary>
		public static string AddTransitoryTempFile(string filename)
		{
			string fullpathfilename = System.IO.Path.Combine(TransitoryTempPath, filename);

			if (!_transitoryTempFiles.Contains(fullpathfilename))
			{
				_transitoryTempFiles.Add(fullpathfilename);
			}

			return System.IO.Path.Combine(TransitoryTempPath, filename);
		}

		#endregion Support methods
	}
}
