/*
 * Tests the static Log facade and JalsaToLog instances against one shared output callback. The
 * constructor installs a callback that appends each (level, message) pair to m_Records, and
 * Dispose clears it with null. Because xUnit builds a new class instance for every test, each test
 * starts with an empty list. Assertions then read the recorded levels and messages to check
 * callback sharing, level routing, formatting and separator joining, and exception round-tripping.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using JalsaTo;
using JalsaTo.Utility.Log;
using Xunit;

// 日志输出回调是整个进程唯一的静态字段，所以所有设置它的测试都放在这一个类里，依次运行。
public class LogTests : IDisposable
{
    /// <summary>
    /// Messages are kept as object so that a non-string body can later be checked by reference.
    /// </summary>
    private readonly List<(LogLevel Level, object Message)> m_Records = new List<(LogLevel, object)>();

    public LogTests()
    {
        Log.SetLogCallback((level, message) => m_Records.Add((level, message)));
    }

    public void Dispose()
    {
        // Clearing the callback stops later calls from appending into this disposed instance's
        // list.
        Log.SetLogCallback(null);
    }

    [Fact]
    public void CallbackReceivesEveryMessageUntilSetToNullAndIsSharedByEveryInstance()
    {
        Log.Info("one");
        Assert.Equal((LogLevel.Info, (object)"one"), Assert.Single(m_Records));

        // Setting null through a fresh instance also silences the static Log, which shows the
        // callback is shared.
        new JalsaToLog().SetLogCallback(null);
        Log.Error("dropped");
        Assert.Single(m_Records);

        var other = new List<object>();
        // Replacing the callback through another instance redirects Log.Notice into the other
        // list.
        new JalsaToLog().SetLogCallback((level, message) => other.Add(message));
        Log.Notice("two");
        Assert.Equal(new object[] { "two" }, other);
    }

    [Fact]
    public void FormatsMessageAndEachFacadeMethodReachesItsOwnLevel()
    {
        Log.Warning("{0}-{1}", "a", "b");
        Assert.Equal((LogLevel.Warning, (object)"a-b"), Assert.Single(m_Records));

        // Clearing the list lets the six calls below be checked by position.
        m_Records.Clear();
        Log.Debug("{0}", 0);
        Log.Info("{0}", 1);
        Log.Notice("{0}", 2);
        Log.Warning("{0}", 3);
        Log.Error("{0}", 4);
        Log.Fatal("{0}", 5);
        Assert.Equal(new[] { LogLevel.Debug, LogLevel.Info, LogLevel.Notice, LogLevel.Warning, LogLevel.Error, LogLevel.Fatal }, m_Records.ConvertAll(r => r.Level));
        Assert.Equal(new object[] { "0", "1", "2", "3", "4", "5" }, m_Records.ConvertAll(r => r.Message));
    }

    [Fact]
    public void ValuesWithoutFormatAreJoinedWithSeparator()
    {
        // A first value that is not a string is joined with the rest, giving "3 , 4".
        Log.Error(3, 4);
        Log.Info("pos", 3, 4);
        Log.Error("bare {label}");
        Assert.Equal(new object[] { "3 , 4", "pos , 3 , 4", "bare {label}" }, m_Records.ConvertAll(r => r.Message));

        // A call with no values throws instead of emitting an empty message.
        var e = Assert.Throws<Exception>(() => Log.Fatal());
        Assert.Equal("The number of formatting parameters cannot be zero.", e.Message);
    }

    [Fact]
    public void FormatWithoutLiteralZeroPlaceholderIsExtendedAsLabel()
    {
        // "{1}" has no literal "{0}", so it is used as a label and the values are appended, giving
        // "b , a , b".
        Log.Info("{1}", "a", "b");
        Assert.Equal("b , a , b", Assert.Single(m_Records).Message);
    }

    [Fact]
    public void InstanceOverloadsPassObjectsAndFormatArgumentsInOrder()
    {
        var log = new JalsaToLog();
        var body = new object();
        log.Info(body);
        log.Debug("{raw}");
        log.Notice("{0}", 1);
        log.Warning("{1}-{0}", "a", "b");
        log.Fatal("{0}{1}{2}", 1, 2, 3);
        log.Error("{0}{1}{2}{3}", 1, 2, 3, 4);
        log.Error("{x}");
        Assert.Same(body, m_Records[0].Message);
        Assert.Equal(new object[] { "{raw}", "1", "b-a", "123", "1234", "{x}" }, m_Records.GetRange(1, 6).ConvertAll(r => r.Message));
        // The instance format overload throws here when index 1 is given only one argument.
        Assert.Throws<FormatException>(() => log.Info("{1}", 1));

        log.SetLogCallback(null);
        // The same bad format does not throw once the callback is null.
        log.Info("{1}", 1);
        log.Error("{", new object[0]);
    }

    [Fact]
    public void ExceptionKeepsMessageAndInnerWhenThrownAndSerialized()
    {
        var inner = new InvalidOperationException("inner");
        var e = Assert.Throws<JalsaToException>((Action)(() => throw new JalsaToException("outer", inner)));
        Assert.Equal("outer", e.Message);
        Assert.Same(inner, e.InnerException);

        // Listing InvalidOperationException as a known type lets the inner exception round-trip.
        var serializer = new DataContractSerializer(typeof(JalsaToException), new[] { typeof(InvalidOperationException) });
        var stream = new MemoryStream();
        serializer.WriteObject(stream, e);
        stream.Position = 0;
        var copy = (JalsaToException)serializer.ReadObject(stream);
        Assert.Equal("outer", copy.Message);
        Assert.IsType<InvalidOperationException>(copy.InnerException);
        Assert.Equal("inner", copy.InnerException.Message);
    }
}
