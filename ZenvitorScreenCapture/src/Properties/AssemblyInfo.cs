using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Zenvitor.Tests")]

[assembly: log4net.Config.XmlConfigurator(ConfigFile = "log4net.config")]
