// Stand-in for the 2.10 update package that the program's portal serves (update/LannoTia_2.10_setup.exe),
// written for LannoTia: it installs nothing and only says that it ran, so that "安装" can start it here.
using System;

class Setup
{
    static void Main()
    {
        Console.WriteLine("LannoTia 2.10 setup (stand-in): nothing to install.");
    }
}
