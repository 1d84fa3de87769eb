namespace fenvavik.utils.FileManagement
{
	/// <summary>
	/// This is the interface for a tracking a lock implementation
	/// </summary>
	public interface ISemaphore
	{
		/// <summary>
		/// Locks using a semaphore
		/// </summary>
		/// <param name="key">The name of the object to lock</param>
		/// <param name="millis">Timeout to unlock</param>
		/// <returns>The status of the waiting</returns>
		BlockAnswer LockObject(string key, int millis);
		/// <summary>
		/// This overload waits all it is necessary until the object is unlocked
		/// </summary>
		/// <param name="key">The name of the object to lock</param>
		/// <returns>The status of the waiting</returns>
		BlockAnswer LockObject(string key);
		/// <summary>
		/// Releases the object wherever it is
		/// </summary>
		/// <param name="key">The name of the object to unlock</param>
		void ReleaseObject(string key);
	}
}
