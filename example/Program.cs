using System;
using System.Globalization;
using Plugin.Extension;
using Serilog;

// What a plug-in does: add the sink, then log; the host stand-in prints how each event is routed.
var logger = new LoggerConfiguration().MinimumLevel.Verbose().WriteTo.IikoSink(new CultureInfo("ru-RU")).CreateLogger();

logger.Information("{Plugin} {Version} started, order total {Total}", Consts.PluginName, Consts.ReleaseVersion, 1234.5m);
logger.Warning("Printer {Printer} is offline", "Kitchen");
logger.Debug("Order {OrderId} opened", 42);
logger.Error(new InvalidOperationException("Payment refused"), "Payment of order {OrderId} failed", 42);
logger.Error("Order {OrderId} not found", 43);
logger.Fatal(new Exception("Host stopped"), "Plug-in stopped");
