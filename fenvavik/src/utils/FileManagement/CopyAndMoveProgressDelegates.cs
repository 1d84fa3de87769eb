/*
 * Declares two progress-callback delegates, each receiving a percentage plus the current and total
 * file counts.
 */
using fenvavik;
using System.IO.Compression;
using fenvavik.utils.Diagnostic;
using fenvavik.utils;
using fenvavik.utils.Crypto;


namespace fenvavik.utils.FileManagement
{
	public delegate void OnCopyProgressEvent(double percent, int actualFile, int totalfiles);
    public delegate void OnMoveProgressEvent(double percent, int actualFile, int totalfiles);
}
