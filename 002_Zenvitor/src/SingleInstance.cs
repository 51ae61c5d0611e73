using System;
using System.Reflection;
using System.Threading;

namespace Zenvitor
{

namespace Utils
{

public class SingleInstance
{
    
	private static Mutex _Mutex = null;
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
        }
        catch (Exception ex)
        {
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
