// Stand-in for EventNameAttribute of the ABP event bus package (Volo.Abp.EventBus), which is not
// served here: it keeps the event name it is given.
using System;

namespace Volo.Abp.EventBus;

[AttributeUsage(AttributeTargets.Class)]
public class EventNameAttribute : Attribute
{
    public string Name { get; }

    public EventNameAttribute(string name)
    {
        Name = name;
    }
}
