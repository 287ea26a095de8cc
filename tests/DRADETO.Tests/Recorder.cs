using System.Collections.Concurrent;
using System.Reflection;

namespace DRADETO.Tests;

/// <summary>
/// A view or navigator double: records each call made on the interface and answers defaults, or what
/// Answer gives for the getter's name (what the user typed or chose); when Accept, it taps a shown dialog's first action.
/// </summary>
public class Recorder : DispatchProxy
{
    public readonly ConcurrentQueue<(string Name, object[] Args)> Calls = new();

    public Func<string, object> Answer = _ => null;

    public bool Accept;

    public static T For<T>() where T : class => DispatchProxy.Create<T, Recorder>();

    public static Recorder Of(object proxy) => (Recorder)proxy;

    protected override object Invoke(MethodInfo method, object[] args)
    {
        Calls.Enqueue((method.Name, args));
        if (Accept && method.Name.StartsWith("Show") && method.Name.EndsWith("Dialog"))
            args.OfType<Action>().FirstOrDefault()?.Invoke();
        if (Answer(method.Name) is object answer)
            return answer;
        var type = method.ReturnType;
        if (type == typeof(Task))
            return Task.CompletedTask;
        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
        {
            var result = type.GetGenericArguments()[0];
            return typeof(Task).GetMethod(nameof(Task.FromResult))!.MakeGenericMethod(result)
                .Invoke(null, new[] { result.IsValueType ? Activator.CreateInstance(result) : null });
        }
        return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
    }

    /// <summary>Waits for a call by name (the presenters finish their work off the caller's thread).</summary>
    public object[] WaitFor(string name, int timeoutMs = 10000) => WaitFor(name, _ => true, timeoutMs);

    /// <summary>Waits for a call by name whose arguments pass the check.</summary>
    public object[] WaitFor(string name, Func<object[], bool> check, int timeoutMs = 10000)
    {
        var until = DateTime.UtcNow.AddMilliseconds(timeoutMs);
        while (DateTime.UtcNow < until)
        {
            foreach (var call in Calls)
                if (call.Name == name && check(call.Args))
                    return call.Args;
            Thread.Sleep(20);
        }
        throw new Xunit.Sdk.XunitException($"no call to {name}; calls: {string.Join(", ", Calls.Select(c => c.Name))}");
    }

    /// <summary>The latest call by name whose arguments pass the check.</summary>
    public object[] Last(string name, Func<object[], bool> ok)
    {
        for (var until = DateTime.UtcNow.AddSeconds(10); DateTime.UtcNow < until; Thread.Sleep(20))
            if (Calls.Reverse().FirstOrDefault(c => c.Name == name && ok(c.Args)) is { Name: not null } call) return call.Args;
        throw new Xunit.Sdk.XunitException($"no matching call to {name}; calls: {string.Join(", ", Calls.Select(c => c.Name))}");
    }

    public bool Called(string name) => Calls.Any(c => c.Name == name);
}
