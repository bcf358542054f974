// JalsaTo 的示例程序：设置日志输出回调，然后通过 Log 输出几个级别的日志。
Log.SetLogCallback((level, message) => System.Console.WriteLine("[{0}] {1}", level, message));

Log.Info("Hello, {0}!", "JalsaTo");
// Without a "{0}" in "pos", the values are joined: "pos , 3 , 4".
Log.Debug("pos", 3, 4);
Log.Warning("disk {0}% full", 93);
Log.Error(404, "not found");
Log.Fatal("shutting down");
