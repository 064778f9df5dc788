/*
 * Keeps per-user settings in a SQL Server Compact database that lives in roaming isolated storage,
 * and works on a copy of it in the temp folder. Initialise must run first. It picks a random temp
 * path, seeds isolated storage from an embedded empty database when none is found, copies it out
 * and tests it, rebuilding it once if it will not open. It then opens the shared static context
 * and wires the change handlers. From then on, edits to user options, the detailed table options
 * binding list and the MRU collection are submitted at once, and some also surface as the static
 * events. Cleanup copies the working file back into isolated storage and removes the temp copy.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data.SqlServerCe;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using AlroVex.SI;
using AlroVex.SI.Data;
using AlroVex.SI.Resources;
using AlroVex.SI.UI;

namespace AlroVex.SI.UI.Classes
{
	/// <summary>
	/// All members are static and share one context, so the properties, MRU methods and handlers
	/// are usable only after Initialise has opened it; before that they reach null fields.
	/// </summary>
	public static class UserSettingsManager
	{
		#region EVENTS

		public static event EventHandler VolumeEntryMethodChanged;
		public static event EventHandler ModelSignatureChanged;
		public static event EventHandler DetailedTableOptionsChanged;

		#endregion


		#region MEMBERS

		/// <summary>
		/// Name of the settings database inside the isolated storage store, used both as the
		/// GetFileNames search pattern and as the stream path.
		/// </summary>
		private const string const_isolatedstorage_filename_usersettingsdb = "USERSETTINGSDB";
		/// <summary>
		/// Number of MRU entries kept after an add; see AddFileToMRUList for how the limit is
		/// applied.
		/// </summary>
		private const int const_mru_list_max_length = 10;

		/// <summary>
		/// Path of the working copy in the temp folder, chosen afresh in each Initialise so a run
		/// does not reuse an earlier run's file.
		/// </summary>
		private static string _workingdb = string.Empty;
		/// <summary>
		/// Stays null until ConnectToTempSettingsDatabase succeeds, which is what Cleanup tests
		/// before touching it.
		/// </summary>
		private static SIUserSettings _context = null;

		private static ObservableCollection<Options_detailedtable> _detailedtableoptions = null;
		/// <summary>
		/// Binding list over the same table; its ListChanged handler submits and raises
		/// DetailedTableOptionsChanged.
		/// </summary>
		private static IBindingList _detailedtableoptionsbindinglist = null;

		/// <summary>
		/// Collection handed to the UI; its CollectionChanged handler mirrors adds and removes into
		/// the context.
		/// </summary>
		private static ObservableCollection<Mrulist> _mrulist = null;
		private static IBindingList _mrulistbindinglist = null;

		#endregion


		#region PROPERTIES

		public static Option UserOptions { get { return _context.UserOptions; } }

		public static ObservableCollection<Options_detailedtable> DetailedTablesOptions
		{
			get { return _detailedtableoptions; }
		}

		public static ObservableCollection<Mrulist> MRUList
		{
			get { return _mrulist; }
		}

		#endregion


		#region FUNCTIONS

		#region MRU LIST

		/// <summary>
		/// Moves or inserts the name at the end, the most recent position, and matching uses exact,
		/// case-sensitive string equality. Example: with ten entries and a new name, the add makes
		/// 11, which equals the limit plus one, so index 0, the oldest, is removed and ten remain.
		/// Each Add and Remove here is written to the database by _mrulist_CollectionChanged.
		/// </summary>
		public static void AddFileToMRUList(string filename)
		{
			// if already in list, remove from current position (effectively moving it to
			//	the end)
			Mrulist existing = _mrulist.FirstOrDefault(i => i.Filename == filename);
			if (existing != null)
				_mrulist.Remove(existing);

			// add at end of list
			Mrulist mru = new Mrulist();
			mru.Filename = filename;
			_mrulist.Add(mru);

			// remove from start of list to keep only most recent
			if (_mrulist.Count() == const_mru_list_max_length + 1)
				_mrulist.RemoveAt(0);
		}

		/// <summary>
		/// Removes the first entry whose name is exactly equal; a name that is not in the list is
		/// ignored. The removal reaches the database through the collection handler.
		/// </summary>
		public static void RemoveFileFromMRUList(string filename)
		{
			// removes the specified filename from MRU list
			Mrulist existing = _mrulist.FirstOrDefault(i => i.Filename == filename);
			if (existing != null)
				_mrulist.Remove(existing);
		}

		#endregion


		/// <summary>
		/// The order matters: the connection is closed before the working file is copied back, and
		/// then the context deletes its database. With a null context, from an Initialise that
		/// failed before connecting, only the temp file removal runs, and any error from it is
		/// swallowed.
		/// </summary>
		public static void Cleanup()
		{
			if (_context != null)
			{
				_context.Connection.Close();
				StoreWorkingDatabaseInIsolatedStorage();
				_context.DeleteDatabase();
			}

			try
			{
				File.Delete(_workingdb);
			}
			catch
			{
				// intentionally surpressed
			}
		}

		/// <summary>
		/// Any failure reaches the caller as an exception. A copy that will not open gets a single
		/// repair, which replaces the stored settings with an empty database, so the earlier
		/// settings are lost.
		/// </summary>
		public static void Initialise()
		{
			try
			{
				// Set before anything else, since the copy, the test and the connection all use
				// this path.
				_workingdb = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

				if (!HasExistingIsolatedStorageSettings())
					CreateSkeletonDBInIsolatedStorage();

				CopyIsolatedStorageSettingsToTemp();

				// test for corruption
				if (!TestTempSettingsConnection())
				{
					// if not healthy apply a repair
					try
					{
						// delete corrupt isolated storage copy
						DeleteDBInIsolatedStorage();

						// recreate into isolated storage
						CreateSkeletonDBInIsolatedStorage();

						// copy back into temp folder
						CopyIsolatedStorageSettingsToTemp();

						// if it still fails, abort the operation
						if (!TestTempSettingsConnection())
							throw new Exception("User settings database repair failed!");

						// if it has now been repaired, warn the user to verify their settings are valid
						// (this runs off the UI thread at start, and a window needs the UI thread)
						Application.Current.Dispatcher.Invoke((Action)(() => (Application.Current as EVMEVIK.SIApp).AppMessage(
							string.Format("A corruption was detected and repaired in this users settings.{0}Please check and ensure that the correct Model is selected for use."
							, Environment.NewLine)
							, "Warning"
							, System.Windows.MessageBoxImage.Asterisk)));
					}
					catch (Exception)
					{
						throw;
					}
				}

				// Opened only after the test passes; every step below needs _context.
				ConnectToTempSettingsDatabase();

				// in case the ModelSignature is empty due to corruption or first use
				if (string.IsNullOrEmpty(_context.UserOptions.Model_signature))
					ResetModelSignature();

				// clean up non-existent files on the user settings MRU list
				RemoveInvalidFilesFromMRUList();

				// Detailed Tables Options
				_detailedtableoptionsbindinglist = _context.Options_detailedtables.GetNewBindingList();
				// Each change on this list submits the context and raises
				// DetailedTableOptionsChanged.
				_detailedtableoptionsbindinglist.ListChanged += new ListChangedEventHandler(_detailedtableoptionsbindinglist_ListChanged);

				// Filled from the table as it is now; the collection holds its own list of the
				// rows rather than a live view of the table.
				_detailedtableoptions = new ObservableCollection<Options_detailedtable>(_context.Options_detailedtables);

				// Mru List
				_mrulist = new ObservableCollection<Mrulist>(_context.Mrulists);
				// The handler is attached after the collection is filled, so loading the rows does
				// not insert them again; later adds and removes are written through.
				_mrulist.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_mrulist_CollectionChanged);

				_mrulistbindinglist = _context.Mrulists.GetNewBindingList();
				// Changes on this binding list only submit; no event is raised.
				_mrulistbindinglist.ListChanged += new ListChangedEventHandler(_mrulistbindinglist_ListChanged);

				// Add any event handlers here
				_context.UserOptions.PropertyChanged += new PropertyChangedEventHandler(UserOptions_PropertyChanged);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Store scoped by user, domain and assembly identity, in the roaming profile; each caller
		/// disposes the store it gets.
		/// </summary>
		private static IsolatedStorageFile GetStore()
		{
			try
			{
				return IsolatedStorageFile.GetStore(IsolatedStorageScope.User
					| IsolatedStorageScope.Domain
					| IsolatedStorageScope.Assembly
					| IsolatedStorageScope.Roaming, null, null);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Returns false on any error as well as when nothing matches, so a store that cannot be
		/// read leads Initialise to create a new empty database.
		/// </summary>
		private static bool HasExistingIsolatedStorageSettings()
		{
			// determines if there's an existing usersettings database.

			try
			{
				using (IsolatedStorageFile store = GetStore())
				{
					string[] isostorefilenames = store.GetFileNames(const_isolatedstorage_filename_usersettingsdb);
					return isostorefilenames.Length > 0;
				}
			}
			catch (Exception)
			{
				return false;
			}
		}

		private static void CopyIsolatedStorageSettingsToTemp()
		{
			// copies the user settings database from isolated storage to the temp folder

			try
			{
				using (IsolatedStorageFile store = GetStore())
				{
					using (IsolatedStorageFileStream instream = new IsolatedStorageFileStream(const_isolatedstorage_filename_usersettingsdb, System.IO.FileMode.Open, System.IO.FileAccess.Read, store))
					{
						using (FileStream outstream = new FileStream(_workingdb, System.IO.FileMode.Create))
						{
							CopyStream(instream, outstream);
						}
					}
				}
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format("Cannot copy User Settings from Isolated Storage to Temp folder. {0}{1}"
					, Environment.NewLine, ex.Message));
			}
		}

		/// <summary>
		/// A throwaway context opens and closes a connection on the working copy; any exception,
		/// including a file the engine cannot open, yields false instead of propagating.
		/// </summary>
		private static bool TestTempSettingsConnection()
		{
			// tests that a basic operation can be performed on the db (connect, then disconnect)

			try
			{
				using (SIUserSettings context = new SIUserSettings(new SqlCeConnection(string.Format("Data Source={0}", _workingdb))))
				{
					context.Connection.Open();
					context.Connection.Close();
					return true;
				}
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// This context stays open until Cleanup and is shared by every other member.
		/// </summary>
		private static void ConnectToTempSettingsDatabase()
		{
			try
			{
				_context = new SIUserSettings(new SqlCeConnection(string.Format("Data Source={0}", _workingdb)));
				_context.Connection.Open();
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format("Cannot connect to User Settings database. {0}{1}"
					, Environment.NewLine, ex.Message));
			}
		}

		/// <summary>
		/// Reads the signature from a value under an HKLM key whose names come from string
		/// resources. A missing key leaves keybasekey null and a missing value makes GetValue
		/// return null, so either case ends in the exception wrapped here. It runs before the
		/// PropertyChanged handler is attached, so it raises no ModelSignatureChanged.
		/// </summary>
		private static void ResetModelSignature()
		{
			using (RegistryKey keybasekey = Registry.LocalMachine.OpenSubKey(SIResourceManager.GetStringResource("stringRegKeySI5")))
			{
				try
				{
					_context.UserOptions.Model_signature = keybasekey.GetValue(SIResourceManager.GetStringResource("stringRegKeySI5ModelSignature")).ToString();
				}
				catch (Exception ex)
				{
					throw new Exception(string.Format("Cannot reset Model Signature. {0}{1}"
						, Environment.NewLine, ex.Message));
				}
			}
		}

		/// <summary>
		/// Rewinds both streams to the start, so both must be seekable, then copies in 32 KB chunks
		/// until Read returns 0. It does not truncate the destination; callers open that with
		/// FileMode.Create.
		/// </summary>
		private static void CopyStream(Stream instream, Stream outstream)
		{
			instream.Position = 0;
			outstream.Position = 0;
			byte[] buffer = new byte[32768];
			int bytesread;
			while ((bytesread = instream.Read(buffer, 0, buffer.Length)) > 0)
				outstream.Write(buffer, 0, bytesread);
		}

		/// <summary>
		/// AsEnumerable moves the File.Exists check into memory, row by row. The query is deferred,
		/// so Count and DeleteAllOnSubmit each run it and check the files again. Changes are
		/// submitted only when something is to be deleted.
		/// </summary>
		private static void RemoveInvalidFilesFromMRUList()
		{
			// removes MRU filenames from isolated storage user settings
			//	by checking to see if the file no longer exists
			try
			{
				// get the invalid files
				var invalidmrufilenames = from i in _context.Mrulists.AsEnumerable()
										  where !File.Exists(i.Filename)
										  select i;

				if (invalidmrufilenames.Count() > 0)
				{
					_context.Mrulists.DeleteAllOnSubmit(invalidmrufilenames);
					_context.SubmitChanges();
				}
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format("Cannot remove filename from MRU List. {0}{1}"
					, Environment.NewLine, ex.Message));
			}
		}

		/// <summary>
		/// Replaces any existing store file of that name with the embedded resource database. A
		/// missing resource gives a null stream, which ends in the wrapped exception.
		/// </summary>
		private static void CreateSkeletonDBInIsolatedStorage()
		{
			// copies an empty db in from the resources then saves into isolated storage

			try
			{
				Assembly myassembly = Assembly.GetExecutingAssembly();
				using (IsolatedStorageFile store = GetStore())
				{
					using (Stream instream = myassembly.GetManifestResourceStream("AlroVex.SI.UI.SIUserSettings.sdf"))
					{
						using (IsolatedStorageFileStream outstream = new IsolatedStorageFileStream(const_isolatedstorage_filename_usersettingsdb, System.IO.FileMode.Create, store))
						{
							CopyStream(instream, outstream);
						}
					}
				}
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format("Cannot create empty User Settings database in Isolated Storage. {0}{1}"
					, Environment.NewLine, ex.Message));
			}

		}

		private static void DeleteDBInIsolatedStorage()
		{
			try
			{
				using (IsolatedStorageFile store = GetStore())
				{
					store.DeleteFile(const_isolatedstorage_filename_usersettingsdb);
				}
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format("Cannot delete User Settings database in Isolated Storage. {0}{1}"
					, Environment.NewLine, ex.Message));
			}
		}

		/// <summary>
		/// Opens the working file with FileMode.Open, so it must already exist; the store file is
		/// recreated from it.
		/// </summary>
		private static void StoreWorkingDatabaseInIsolatedStorage()
		{
			try
			{
				using (IsolatedStorageFile store = GetStore())
				{
					using (FileStream instream = new FileStream(_workingdb, System.IO.FileMode.Open))
					{
						using (IsolatedStorageFileStream outstream = new IsolatedStorageFileStream(const_isolatedstorage_filename_usersettingsdb, System.IO.FileMode.Create, store))
						{
							CopyStream(instream, outstream);
						}
					}
				}
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format("Cannot copy User Settings database from temp folder to Isolated Storage. {0}{1}"
					, Environment.NewLine, ex.Message));
			}

		}


		#region EVENT HANDLERS

		/// <summary>
		/// Every kind of list change submits the whole context before listeners are told.
		/// </summary>
		private static void _detailedtableoptionsbindinglist_ListChanged(object sender, ListChangedEventArgs e)
		{
			_context.SubmitChanges();
			OnDetailedTableOptionsChanged(new EventArgs());
		}

		/// <summary>
		/// Submits on every property change. Only the two names tested here raise events, and they
		/// must match the property names exactly.
		/// </summary>
		private static void UserOptions_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			_context.SubmitChanges();

			// test to see if a property which we need to respond to has changed
			if (e.PropertyName == "Volume_entry_method")
				OnVolumeEntryMethodChanged(new EventArgs());
			else if (e.PropertyName == "Model_signature")
				OnModelSignatureChanged(new EventArgs());
		}

		/// <summary>
		/// Only the first item of an Add or Remove is handled, which is enough for the single-item
		/// changes made by AddFileToMRUList and RemoveFileFromMRUList. Other actions insert or
		/// delete nothing but still submit.
		/// </summary>
		private static void _mrulist_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			switch (e.Action)
			{
				case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
					_context.Mrulists.InsertOnSubmit(e.NewItems[0] as Mrulist);
					break;
				case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
					_context.Mrulists.DeleteOnSubmit(e.OldItems[0] as Mrulist);
					break;
			}
			_context.SubmitChanges();
		}

		private static void _mrulistbindinglist_ListChanged(object sender, ListChangedEventArgs e)
		{
			_context.SubmitChanges();
		}

		#endregion

		#region EVENT PROCESSING

		/// <summary>
		/// These are static events with no instance, so the sender passed is null; the null check
		/// skips raising when nothing is subscribed.
		/// </summary>
		private static void OnVolumeEntryMethodChanged(EventArgs e)
		{
			if (VolumeEntryMethodChanged != null)
				VolumeEntryMethodChanged(null, e);
		}

		private static void OnModelSignatureChanged(EventArgs e)
		{
			if (ModelSignatureChanged != null)
				ModelSignatureChanged(null, e);
		}

		private static void OnDetailedTableOptionsChanged(EventArgs e)
		{
			if (DetailedTableOptionsChanged != null)
				DetailedTableOptionsChanged(null, e);
		}

		#endregion


		#endregion // FUNCTIONS

	}
}
