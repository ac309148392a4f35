// log4net reads its configuration from MyData.Admin.exe.config (App.config) when the first logger is made.
[assembly: log4net.Config.XmlConfigurator(Watch = true)]
