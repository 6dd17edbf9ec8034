/*
 * Supplies an IFactory whose members, reachable only through the interface, throw
 * NotImplementedException, except two journal overloads that route their input elsewhere. The
 * container given to the constructor is kept in the public HostContainer property, which is
 * separate from the interface's Container property. Journal(object, string) checks the owner's
 * exact runtime type and forwards to the matching typed Journal overload through the static
 * helpers at the end, which call back through IFactory; in this class those typed overloads throw.
 * Journal(string, Exception) passes the comment and then the exception's message to the
 * single-string overload.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Types;

public class FactoryStub : IFactory
{
    /// <summary>
    /// Backing field for HostContainer, written only through that property, including from the
    /// constructor.
    /// </summary>
    private IContainer hostContainer;

    public FactoryStub(IContainer container)
    {
        HostContainer = container;
    }

    /// <summary>
    /// Public and read-write, and distinct from IFactory.Container, whose accessors throw; code
    /// holding only an IFactory reference cannot see this value without casting to FactoryStub.
    /// </summary>
    public IContainer HostContainer
    {
        get
        {
            return hostContainer;
        }
        set
        {
            hostContainer = value;
        }
    }

    /// <summary>
    /// Explicit interface members like this one can be called only through an IFactory reference,
    /// so FactoryStub's own public members are just the constructor and HostContainer.
    /// </summary>
    Theme IFactory.Theme
    {
        get
        {
            throw NotImplementedError();
        }
        set
        {
            throw NotImplementedError();
        }
    }

    IContainer IFactory.Container
    {
        get
        {
            throw NotImplementedError();
        }
        set
        {
            throw NotImplementedError();
        }
    }

    void IFactory.Activate(VFO vfo)
    {
        throw NotImplementedError();
    }

    void IFactory.Activate(Radio radio)
    {
        throw NotImplementedError();
    }

    void IFactory.Activate(Group group, string tab)
    {
        throw NotImplementedError();
    }

    void IFactory.Activate(User user, string tab)
    {
        throw NotImplementedError();
    }

    void IFactory.Activate(Address address, string tab)
    {
        throw NotImplementedError();
    }

    void IFactory.Activate(List<Channel> channels, string tab)
    {
        throw NotImplementedError();
    }

    void IFactory.Activate(Channel channel, string tab)
    {
        throw NotImplementedError();
    }

    void IFactory.Activate(List<User> users, string tab)
    {
        throw NotImplementedError();
    }

    void IFactory.Activate(List<Group> groups, string tab)
    {
        throw NotImplementedError();
    }

    void IFactory.Activate(List<Site> sites, string tab)
    {
        throw NotImplementedError();
    }

    void IFactory.Activate(Site site, string tab)
    {
        throw NotImplementedError();
    }

    void IFactory.Activate(List<Types.System> systems, string tab)
    {
        throw NotImplementedError();
    }

    void IFactory.Activate(Types.System system, string tab)
    {
        throw NotImplementedError();
    }

    void IFactory.Blink()
    {
        throw NotImplementedError();
    }

    bool IFactory.Target(Channel channel, out Address target)
    {
        target = null;
        throw NotImplementedError();
    }

    void IFactory.Close()
    {
        throw NotImplementedError();
    }

    void IFactory.Close(Types.System system)
    {
        throw NotImplementedError();
    }

    void IFactory.Close(Site site, string reason)
    {
        throw NotImplementedError();
    }

    void IFactory.PreConsolidate(Types.System source)
    {
        throw NotImplementedError();
    }

    void IFactory.PreDelegate(Types.System source)
    {
        throw NotImplementedError();
    }

    void IFactory.Issue(object source, Annunciators ring)
    {
        throw NotImplementedError();
    }

    void IFactory.Trace(string comment)
    {
        throw NotImplementedError();
    }

    void IFactory.Journal(string comment)
    {
        throw NotImplementedError();
    }

    void IFactory.Journal(Channel channel, string comment)
    {
        throw NotImplementedError();
    }

    void IFactory.Journal(Site site, string comment)
    {
        throw NotImplementedError();
    }

    void IFactory.Journal(Types.System system, string comment)
    {
        throw NotImplementedError();
    }

    void IFactory.Journal(Group group, string comment)
    {
        throw NotImplementedError();
    }

    void IFactory.Journal(User user, string comment)
    {
        throw NotImplementedError();
    }

    void IFactory.Journal(VFO vfo, string comment)
    {
        throw NotImplementedError();
    }

    void IFactory.Journal(Radio radio, string comment)
    {
        throw NotImplementedError();
    }

    /// <summary>
    /// Dispatches on the owner's exact runtime type: a Channel goes to Journal(Channel, string), a
    /// VFO to Journal(VFO, string), and likewise for User, Site, Radio, Types.System and Group. Any
    /// other type, including a class derived from one of these, falls through to Journal(string),
    /// so only the comment is passed on. A null owner throws NullReferenceException inside
    /// GetTypeOf before any branch is reached.
    /// </summary>
    void IFactory.Journal(object owner, string comment)
    {
        // Explicitly implemented members cannot be called on this directly, so the helpers receive
        // the instance typed as IFactory in order to reach the typed overloads.
        IFactory factory = this;
        Type type = GetTypeOf(value: owner);
        if (TypesEqual(left: type, right: typeof(Channel)))
        {
            // The as cast cannot give null here because the exact-type test above has already
            // matched.
            JournalChannel(factory: factory, channel: owner as Channel, comment: comment);
        }
        else if (TypesEqual(left: type, right: typeof(VFO)))
        {
            JournalVfo(factory: factory, vfo: owner as VFO, comment: comment);
        }
        else if (TypesEqual(left: type, right: typeof(User)))
        {
            JournalUser(factory: factory, user: owner as User, comment: comment);
        }
        else if (TypesEqual(left: type, right: typeof(Site)))
        {
            JournalSite(factory: factory, site: owner as Site, comment: comment);
        }
        else if (TypesEqual(left: type, right: typeof(Radio)))
        {
            JournalRadio(factory: factory, radio: owner as Radio, comment: comment);
        }
        else if (TypesEqual(left: type, right: typeof(Types.System)))
        {
            JournalSystem(factory: factory, system: owner as Types.System, comment: comment);
        }
        else if (TypesEqual(left: type, right: typeof(Group)))
        {
            JournalGroup(factory: factory, group: owner as Group, comment: comment);
        }
        else
        {
            // Fallback for unmatched owner types; the owner object itself is not journaled.
            JournalMessage(factory: factory, comment: comment);
        }
    }

    /// <summary>
    /// Makes two separate journal calls, the comment first and then ex.Message; neither the stack
    /// trace nor inner exceptions are passed on. A null ex throws in ExceptionMessage after the
    /// first call has been made.
    /// </summary>
    void IFactory.Journal(string comment, Exception ex)
    {
        JournalMessage(factory: this, comment: comment);
        JournalMessage(factory: this, comment: ExceptionMessage(exception: ex));
    }

    /// <summary>
    /// Returns the exception rather than throwing it, so each member writes throw
    /// NotImplementedError().
    /// </summary>
    internal static NotImplementedException NotImplementedError()
    {
        return new NotImplementedException();
    }

    internal static Type GetTypeOf(object value)
    {
        return value.GetType();
    }

    internal static Type TypeFromHandle(RuntimeTypeHandle typeHandle)
    {
        return Type.GetTypeFromHandle(typeHandle);
    }

    /// <summary>
    /// Uses the Type equality operator, so only identical types are equal; a subtype never matches
    /// its base type.
    /// </summary>
    internal static bool TypesEqual(Type left, Type right)
    {
        return left == right;
    }

    /// <summary>
    /// Each Journal helper calls through the IFactory parameter, and the argument's static type
    /// selects the typed overload at compile time, so the call does not loop back into
    /// Journal(object, string).
    /// </summary>
    internal static void JournalVfo(IFactory factory, VFO vfo, string comment)
    {
        factory.Journal(vfo, comment);
    }

    internal static void JournalRadio(IFactory factory, Radio radio, string comment)
    {
        factory.Journal(radio, comment);
    }

    internal static void JournalGroup(IFactory factory, Group group, string comment)
    {
        factory.Journal(group, comment);
    }

    internal static void JournalUser(IFactory factory, User user, string comment)
    {
        factory.Journal(user, comment);
    }

    internal static void JournalChannel(IFactory factory, Channel channel, string comment)
    {
        factory.Journal(channel, comment);
    }

    internal static void JournalSite(IFactory factory, Site site, string comment)
    {
        factory.Journal(site, comment);
    }

    internal static void JournalSystem(IFactory factory, Types.System system, string comment)
    {
        factory.Journal(system, comment);
    }

    /// <summary>
    /// Used both for owners of unmatched type and for each of the two calls made by Journal(string,
    /// Exception).
    /// </summary>
    internal static void JournalMessage(IFactory factory, string comment)
    {
        factory.Journal(comment);
    }

    /// <summary>
    /// Reads only Message; a null exception throws NullReferenceException here.
    /// </summary>
    internal static string ExceptionMessage(Exception exception)
    {
        return exception.Message;
    }
}
