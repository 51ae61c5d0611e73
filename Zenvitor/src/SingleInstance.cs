using System;
using System.IO;
using System.Reflection;
using System.Threading;

namespace Zenvitor
{

namespace Utils
{

public class SingleInstance
{
    
	private static Mutex _Mutex = null;
	private static FileStream lockFile = null;
	public static Mutex Mutex {
		get { return _Mutex; }
		set { _Mutex = value; }
	}
    public static bool CreateMutex()
    {
		bool result = false;
        try
        {
            // The mutex name is the entry assembly's full name, so different versions of the same
            // program get different mutexes. result is false when the mutex already exists or
            // creation fails.
            Mutex = new Mutex (true, Assembly.GetEntryAssembly().FullName,  out result);
            // Mono shares no named mutex between processes, so a lock on a file of the same name in
            // the user's application data folder holds it between them; the lock ends with the process.
            lockFile = new FileStream(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Assembly.GetEntryAssembly().FullName), FileMode.OpenOrCreate);
            lockFile.Lock(0, 1);
        }
        catch (Exception ex)
        {
            result = false;
        }
        return result;
    }

    public static void ReleaseMutex()
    {
        try
        {
            if ((Mutex != null))
            {
                // Close disposes the handle without calling ReleaseMutex.
                Mutex.Close();
            }
        }
        catch (Exception ex)
        {
        }
    }
}

}

}
