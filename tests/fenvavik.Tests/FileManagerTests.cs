/*
 * Checks FileManager's size, count, listing, copy, move and delete operations against a small
 * temporary tree that NewTree builds afresh, with filters, overwrite and attribute policies,
 * renaming and cancellation as the variables. Files turns a folder into a sorted string of
 * relative paths, so whole results can be compared against the All and Jpgs strings or other
 * literals. Event handlers count or record copy, move and delete logs, and some of them call
 * CancelProcess to stop an operation partway. CopyOver and AssertPairs hold the setup and checks
 * that the overwrite and rename tests share.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using fenvavik.utils.FileManagement;
using Xunit;

namespace fenvavik.Tests
{
	public class FileManagerTests
	{
		/// <summary>
		/// Every file that NewTree creates, in ordinal order; Jpgs is the same list without
		/// note.txt.
		/// </summary>
		const string All = "a.jpg b.jpg sub/c.jpg sub/only/inner/d.jpg sub/only/inner/note.txt";
		const string Jpgs = "a.jpg b.jpg sub/c.jpg sub/only/inner/d.jpg";
		static readonly ExtensionFilter Jpg = new ExtensionFilter(new string[] { "jpg" });
		static readonly ExtensionFilter Png = new ExtensionFilter(new string[] { "png" });

		static string NewDir()
		{
			string dir = Path.Combine(Path.GetTempPath(), "fm-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		// Several files, a nested folder, a folder (sub/only) that holds only a folder, and note.txt that Jpg excludes
		static string NewTree()
		{
			string src = NewDir();
			// Creating the deepest folder also creates sub and sub/only.
			Directory.CreateDirectory(Path.Combine(src, "sub/only/inner"));
			File.WriteAllText(Path.Combine(src, "a.jpg"), "aa");
			File.WriteAllText(Path.Combine(src, "b.jpg"), "bbbb");
			File.WriteAllText(Path.Combine(src, "sub/c.jpg"), "ccc");
			File.WriteAllText(Path.Combine(src, "sub/only/inner/d.jpg"), "ddddd");
			File.WriteAllText(Path.Combine(src, "sub/only/inner/note.txt"), "n");
			return src;
		}

		// The files under dir, relative and sorted
		static string Files(string dir)
		{
			string[] all = Directory.GetFiles(dir, "*", SearchOption.AllDirectories);
			for (int i = 0; i < all.Length; i++)
				all[i] = all[i].Substring(dir.Length + 1);
			// An ordinal sort keeps the order independent of culture, so the strings compare
			// exactly.
			Array.Sort(all, StringComparer.Ordinal);
			return string.Join(" ", all);
		}

		[Fact]
		public void SizeAndCount()
		{
			string src = NewTree();
			FileManager fm = new FileManager();
			int scanned = 0;
			fm.ScanedFiles += delegate(int files) { scanned = files; };
			// The sizes are 2+4+3+5+1 = 15 bytes in all, 2+4 = 6 at the top level only, and 15−1 =
			// 14 for the jpg files.
			Assert.Equal(15UL, FileManager.DirectorySize(src, true));
			Assert.Equal(6UL, FileManager.DirectorySize(src, false));
			Assert.Equal(14UL, FileManager.DirectorySize(src, true, Jpg));
			Assert.Equal(5UL, FileManager.FileSize(Path.Combine(src, "sub/only/inner/d.jpg")));
			// Five files recursively, and the ScanedFiles event reports the same count.
			Assert.Equal(5, fm.NumberOfFiles(src, true, true));
			Assert.Equal(5, scanned);
			Assert.Equal(2, fm.NumberOfFiles(src, false, false));
			Assert.Equal(4, fm.NumberOfFiles(src, true, Jpg, false));
		}

		[Fact]
		public void ListsFilesFoldersAndTheTree()
		{
			string src = NewTree();
			FileManager fm = new FileManager();
			Assert.Equal(new string[] { "a.jpg", "b.jpg", "c.jpg", "d.jpg", "note.txt" }, FileManager.FolderList(src, true, false, true));
			Assert.Equal(new string[] { "a.jpg", "b.jpg", "c.jpg", "d.jpg" }, FileManager.FolderList(src, true, false, true, Jpg));
			// This flag combination gives full paths of the top-level files only.
			Assert.Equal(new string[] { Path.Combine(src, "a.jpg"), Path.Combine(src, "b.jpg") }, FileManager.FolderList(src, false, true, true));
			// Folder names come back as bare names, sorted: inner, only and sub.
			Assert.Equal(new string[] { "inner", "only", "sub" }, fm.ListFolders(src, true, false, true, false));
			IFilter pngInFolder = new ExtensionInFolderFilter(Png);
			// Of the three folders, only inner, which has files but no png, is dropped by the
			// png-in-folder filter.
			Assert.Equal(new string[] { "only", "sub" }, fm.ListFolders(src, true, false, true, pngInFolder, false));

			TreeNode tree = fm.ListTree(src, true);
			Assert.Equal(src, tree.Text);
			// Each tree node's Text is the folder's full path, and nesting follows the
			// directories.
			Assert.Equal(Path.Combine(src, "sub/only/inner"), tree.Nodes[0].Nodes[0].Nodes[0].Text);
			// inner holds no png, so only (no folder, no png) is left out and sub stays empty
			tree = fm.ListTree(src, true, pngInFolder, Png);
			Assert.Empty(((TreeNode)Assert.Single(tree.Nodes)).Nodes);
		}

		[Fact]
		public void FilenameAndFileAndExtensionFilters()
		{
			string src = NewTree(), d1 = NewDir(), d2 = NewDir();
			FileManager fm = new FileManager();
			// The match ignores case, since "D.JPG" picks up d.jpg, and CopyDump flattens the
			// files into one folder.
			fm.CopyDump(src, d1, true, new FilenameFilter(new string[] { "a.jpg", "D.JPG" }));
			Assert.Equal("a.jpg d.jpg", Files(d1));
			// Under the default policies a file passes only when both its extension and its name
			// are listed: b.jpg passes, a.jpg (extension only) and note.txt (name only) do not.
			fm.CopyDump(src, d2, true, new FileAndExtensionFilter(new string[] { "jpg" }, new string[] { "b.jpg", "note.txt" }));
			Assert.Equal("b.jpg", Files(d2));

			string a = Path.Combine(src, "a.jpg");
			FilenameFilter names = new FilenameFilter();
			names.AddFile("A.jpg");
			// Removing with different case undoes the add, so a.jpg no longer passes.
			names.RemoveFile("a.JPG");
			Assert.False(names.Check(a));
			// With Permit for extensions and Avoid for names, the uppercase "JPG" still lets a.jpg
			// through.
			FileAndExtensionFilter exts = new FileAndExtensionFilter(new string[] { "JPG" }, new string[0], FilterPolicy.Permit, FilterPolicy.Avoid);
			Assert.True(exts.Check(a));
			exts.AddExtension("jpeg");
			exts.AddExtension("ai");
			Assert.False(exts.Check(Path.Combine(src, "sub/only/inner/note.txt")));
		}

		[Fact]
		public void CopyTreeAndCopyAndPasteWithAndWithoutFilter()
		{
			string src = NewTree(), dst = NewDir(), dst2 = NewDir(), dst3 = NewDir(), dst4 = NewDir();
			string name = Path.GetFileName(src);
			FileManager fm = new FileManager();
			ArrayList events = new ArrayList();
			double progress = 0;
			fm.CopyStart += delegate(string s, string d) { events.Add("start"); };
			fm.CopyLog += delegate(string o, string d) { events.Add(Path.GetFileName(d)); };
			fm.CopyProgress += delegate(double p, int a, int t) { progress = p; };
			fm.CopyEnd += delegate(string s, string d) { events.Add("end"); };
			fm.CopyTree(src, dst);
			Assert.Equal(All, Files(dst));
			// Seven events: start, one log for each of the five files, and end.
			Assert.Equal(7, events.Count);
			Assert.Equal("start", events[0]);
			Assert.Equal("end", events[6]);
			Assert.Equal(100.0, progress);

			// With no renamer, the returned array is empty.
			Assert.Empty(fm.CopyTree(src, dst2, Jpg));
			Assert.Equal(Jpgs, Files(dst2));

			fm.CopyAndPaste(src, dst3);
			// CopyAndPaste creates a folder named after the source inside the destination.
			Assert.Equal(All, Files(Path.Combine(dst3, name)));
			fm.CopyAndPaste(src, dst4, Jpg);
			Assert.Equal(Jpgs, Files(Path.Combine(dst4, name)));
		}

		[Fact]
		public void CopyDumpCopyArrayAndCopyDirectory()
		{
			string src = NewTree(), d1 = NewDir(), d2 = NewDir(), d3 = NewDir(), d4 = NewDir(), d5 = NewDir();
			FileManager fm = new FileManager();
			fm.CopyDump(src, d1);
			// Without the recursive flag, only the top-level files are copied.
			Assert.Equal("a.jpg b.jpg", Files(d1));
			fm.CopyDump(src, d2, true);
			Assert.Equal("a.jpg b.jpg c.jpg d.jpg note.txt", Files(d2));
			Assert.Empty(fm.CopyDump(src, d3, true, Jpg));
			Assert.Equal("a.jpg b.jpg c.jpg d.jpg", Files(d3));
			fm.CopyArray(new string[] { Path.Combine(src, "a.jpg"), Path.Combine(src, "sub/c.jpg") }, d4);
			Assert.Equal("a.jpg c.jpg", Files(d4));
			FileManager.copyDirectory(src, Path.Combine(d5, "copy"));
			Assert.Equal(All, Files(Path.Combine(d5, "copy")));
			// a copy that fails is not reported as copied
			int logged = 0;
			fm.CopyLog += delegate(string o, string d) { logged++; };
			// The target folder does not exist, so the copy throws IOException and CopyLog is
			// never raised.
			Assert.ThrowsAny<IOException>(delegate { fm.CopyArray(new string[] { Path.Combine(src, "a.jpg") }, Path.Combine(d5, "missing")); });
			Assert.Equal(0, logged);
		}

		// Copies a.jpg and b.jpg into a folder where a.jpg holds "old"; gives a.jpg's text afterwards
		static string CopyOver(OverwritePolicy policy, AskOverwriteEvent ask)
		{
			string src = NewTree(), dst = NewDir();
			File.WriteAllText(Path.Combine(dst, "a.jpg"), "old");
			// Read as attributes policy, overwrite policy, rename policy and a final false flag.
			FileManager fm = new FileManager(FileAttributesPolicy.ForceNormal, policy, RenamePolicy.NoRename, false);
			if (ask != null)
				fm.AskOverwrite += ask;
			fm.CopyArray(new string[] { Path.Combine(src, "a.jpg"), Path.Combine(src, "b.jpg") }, dst);
			Assert.Equal("bbbb", File.ReadAllText(Path.Combine(dst, "b.jpg")));
			return File.ReadAllText(Path.Combine(dst, "a.jpg"));
		}

		[Fact]
		public void OverwritePolicies()
		{
			ArrayList asked = new ArrayList();
			// Without a handler, Ask keeps the old file, as NoOverwrite does.
			Assert.Equal("old", CopyOver(OverwritePolicy.NoOverwrite, null));
			Assert.Equal("aa", CopyOver(OverwritePolicy.OverwriteAll, null));
			Assert.Equal("old", CopyOver(OverwritePolicy.Ask, null));
			Assert.Equal("aa", CopyOver(OverwritePolicy.Ask, delegate(string s, string d) { asked.Add(Path.GetFileName(d)); return true; }));
			Assert.Equal("old", CopyOver(OverwritePolicy.Ask, delegate(string s, string d) { return false; }));
			// Only a.jpg was asked about, because b.jpg did not exist in the destination.
			Assert.Equal(new object[] { "a.jpg" }, asked.ToArray());
		}

		[Fact]
		public void AttributesPolicyOnCopyAndMove()
		{
			string src = NewTree(), d1 = NewDir(), d2 = NewDir(), d3 = NewDir(), d4 = NewDir();
			string a = Path.Combine(src, "a.jpg");
			// The source file is read-only, so the attribute policies lead to different results.
			File.SetAttributes(a, FileAttributes.ReadOnly);
			FileManager fm = new FileManager();
			// The default policy gives a normal, writable copy.
			fm.CopyArray(new string[] { a }, d1);
			fm.AttributesPolicy = FileAttributesPolicy.CopyFromOriginal;
			fm.CopyArray(new string[] { a }, d2);
			// This move still uses CopyFromOriginal, and the moved a.jpg keeps its read-only flag.
			fm.Move(src, d3, true);
			Assert.Equal(FileAttributes.Normal, File.GetAttributes(Path.Combine(d1, "a.jpg")) & (FileAttributes.Normal | FileAttributes.ReadOnly));
			Assert.Equal(FileAttributes.ReadOnly, File.GetAttributes(Path.Combine(d2, "a.jpg")) & FileAttributes.ReadOnly);
			Assert.Equal(All, Files(d3));
			Assert.Equal(FileAttributes.ReadOnly, File.GetAttributes(Path.Combine(d3, "a.jpg")) & FileAttributes.ReadOnly);
			fm.Move(NewTree(), d4, true, Jpg);
			Assert.Equal(Jpgs, Files(d4));
		}

		[Fact]
		public void RenamersGiveTheirPairsAndAFilterMayExcludeAll()
		{
			string src = NewTree(), d1 = NewDir(), d2 = NewDir(), d3 = NewDir(), none = NewDir();
			FileManager fm = new FileManager(FileAttributesPolicy.ForceNormal, OverwritePolicy.NoOverwrite, RenamePolicy.Rename, false);
			RenamedPair[] pairs = fm.CopyTree(src, d1, Jpg, new RenamePattern("img_##", 1));
			// The counter runs across folders in the order a, b, sub/c, inner/d, and "##" pads it
			// to two digits.
			Assert.Equal("img_01.jpg img_02.jpg sub/img_03.jpg sub/only/inner/img_04.jpg", Files(d1));
			AssertPairs(pairs, 4, src, d1);

			string[] entries = { Path.Combine(src, "a.jpg"), Path.Combine(src, "b.jpg") };
			AssertPairs(fm.CopyArray(entries, d2, Jpg, new RenamePattern("p#", 1)), 2, src, d2);
			// a second call gives its own pairs only
			AssertPairs(fm.CopyArray(new string[] { entries[1] }, d3, Jpg, new RenamePattern("x#", 5)), 1, src, d3);
			Assert.Equal("x5.jpg", Files(d3));

			// When the filter excludes every file, there are no pairs and no folders are created.
			Assert.Empty(fm.CopyTree(src, none, Png, new RenamePattern("y#", 1)));
			Assert.Empty(Directory.GetFileSystemEntries(none));
		}

		// Each pair names a source file and its copy, at the same place under dst, with the same bytes
		static void AssertPairs(RenamedPair[] pairs, int count, string src, string dst)
		{
			Assert.Equal(count, pairs.Length);
			foreach (RenamedPair p in pairs)
			{
				string orig = Path.Combine(p.OriginalPath, p.OldName);
				Assert.Equal(new FileInfo(orig).Length, p.Size);
				// OriginalPath is a folder under src, so its relative part appended to dst locates
				// the renamed copy.
				Assert.Equal(File.ReadAllText(orig), File.ReadAllText(Path.Combine(dst + p.OriginalPath.Substring(src.Length), p.NewName)));
			}
		}

		[Fact]
		public void MoveAndMoveCutAndPaste()
		{
			string src = NewTree(), d1 = NewDir(), d2 = NewDir(), d3 = NewDir(), d4 = NewDir();
			FileManager fm = new FileManager();
			int moved = 0;
			fm.MoveLog += delegate(string o, string d) { moved++; };
			fm.Move(src, d1);
			Assert.Equal("a.jpg b.jpg", Files(d1));
			// The recursive move with Jpg takes c and d; the earlier move already took a and b,
			// and note.txt stays.
			fm.Move(src, d2, true, Jpg);
			Assert.Equal("sub/c.jpg sub/only/inner/d.jpg", Files(d2));
			Assert.Equal("sub/only/inner/note.txt", Files(src));
			fm.Move(src, d3, true);
			Assert.Equal("sub/only/inner/note.txt", Files(d3));
			Assert.Equal("", Files(src));
			// 2 + 2 + 1 moves give a MoveLog count of 5.
			Assert.Equal(5, moved);

			src = NewTree();
			fm.MoveCutAndPaste(src, d4);
			// MoveCutAndPaste removes the source folder once everything has been moved.
			Assert.False(Directory.Exists(src));
			Assert.Equal(All, Files(Path.Combine(d4, Path.GetFileName(src))));
			// a name already taken becomes "Copia 0 de <name>"; what the filter leaves stays in the source
			src = NewTree();
			Directory.CreateDirectory(Path.Combine(d4, Path.GetFileName(src)));
			fm.MoveCutAndPaste(src, d4, Jpg);
			Assert.Equal(Jpgs, Files(Path.Combine(d4, "Copia 0 de " + Path.GetFileName(src))));
			// The source is kept because note.txt was left behind.
			Assert.Equal("sub/only/inner/note.txt", Files(src));
		}

		[Fact]
		public void DeleteCalls()
		{
			FileManager fm = new FileManager();
			int deleted = 0;
			fm.DeleteLog += delegate(string o) { deleted++; };
			string t = NewTree();
			fm.DeleteTree(t);
			Assert.False(Directory.Exists(t));
			t = NewTree();
			fm.DeleteContents(t);
			// The non-recursive delete removes only a.jpg and b.jpg.
			Assert.Equal("sub/c.jpg sub/only/inner/d.jpg sub/only/inner/note.txt", Files(t));
			fm.DeleteContents(t, true);
			Assert.Empty(Directory.GetFileSystemEntries(t));
			// 2 files, then the 3 in sub, make 5 DeleteLog calls; the recursive delete also
			// removes the folders.
			Assert.Equal(5, deleted);
			t = NewTree();
			fm.DeleteContents(t, true, Jpg);
			Assert.Equal("sub/only/inner/note.txt", Files(t));
			t = NewTree();
			// Files go but folders stay, as the next assertion shows.
			FileManager.DeleteOnlyFiles(t, true);
			Assert.Equal("", Files(t));
			Assert.True(Directory.Exists(Path.Combine(t, "sub/only/inner")));
			// The folder itself remains and is left empty.
			FileManager.DeleteDirectoryContents(t);
			Assert.True(Directory.Exists(t));
			Assert.Empty(Directory.GetFileSystemEntries(t));
		}

		[Fact]
		public void CancellingStopsCopyMoveAndDelete()
		{
			string src = NewTree(), dst = NewDir();
			FileManager fm = new FileManager();
			int cancels = 0;
			// Cancelling from the first CopyLog stops the copy after one file, leaving a single
			// entry in dst.
			fm.CopyLog += delegate(string o, string d) { fm.CancelProcess(); };
			fm.Cancel += delegate(string s, string d, int percent) { cancels++; };
			fm.CopyTree(src, dst);
			Assert.True(fm.IsCancelled());
			Assert.True(cancels > 0);
			Assert.Single(Directory.GetFileSystemEntries(dst));

			// a cancelled cut-and-paste move leaves the files it did not move in the source
			src = NewTree();
			dst = NewDir();
			// The CopyLog handler stays attached; this MoveLog handler cancels after the first
			// move, so one file is moved and four remain.
			fm.MoveLog += delegate(string o, string d) { fm.CancelProcess(); };
			fm.MoveCutAndPaste(src, dst);
			Assert.Single(Directory.GetFiles(Path.Combine(dst, Path.GetFileName(src)), "*", SearchOption.AllDirectories));
			Assert.Equal(4, Directory.GetFiles(src, "*", SearchOption.AllDirectories).Length);

			// a recursive delete cancelled in sub keeps what it did not reach
			string t = NewTree();
			// a.jpg and b.jpg at the top are deleted first, then the cancel at c.jpg keeps d.jpg
			// and note.txt.
			fm.DeleteLog += delegate(string o) { if (Path.GetFileName(o) == "c.jpg") fm.CancelProcess(); };
			fm.DeleteContents(t, true);
			Assert.Equal("sub/only/inner/d.jpg sub/only/inner/note.txt", Files(t));
		}

		[Fact]
		public void FilteredCutAndPasteKeepsAZeroByteFileTheFilterLeftOut()
		{
			string src = NewDir(), dst = NewDir();
			File.WriteAllText(Path.Combine(src, "keep.txt"), "0123456789");
			File.WriteAllText(Path.Combine(src, "zero.dat"), "");
			// The zero-byte file that the filter left out stays in the source, and so the source
			// folder remains.
			new FileManager().MoveCutAndPaste(src, dst, new ExtensionFilter(new string[] { "txt" }));
			Assert.Equal("keep.txt", Files(Path.Combine(dst, Path.GetFileName(src))));
			Assert.Equal("zero.dat", Files(src));
		}
	}
}
