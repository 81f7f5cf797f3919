/*
 * Tests that, for each of the eight operation event interfaces, handlers attached through the
 * provider named by the _Event interface's ComEventInterface attribute receive what
 * FenviMexDevice.Raise sends to its advised sinks. Bind plays the runtime's part by creating that
 * provider on the stub device. Handlers append what they get to the shared seen list, and Expect
 * clears the list, raises one event and compares the list in order. Theories over ErrorRaisers
 * check removing an unknown handler and disposing a provider. A last theory checks the attributes
 * that tie each coclass interface, class, default interface, source interface and provider
 * together.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using Interop.FenviMex;
using Stubs;
using Xunit;

namespace Interop.FenviMex.Tests
{
    public class EventTests
    {
        /// <summary>
        /// The stub device the providers are created on; xUnit builds a new EventTests for each
        /// test case, so every test starts with no connection points and an empty seen list.
        /// </summary>
        private readonly FenviMexDevice device = new FenviMexDevice();
        /// <summary>
        /// Handlers append here and Expect compares its contents in order, so two records for one
        /// raise mean two handlers fired.
        /// </summary>
        private readonly List<object> seen = new List<object>();
        /// <summary>
        /// Plain objects, so tuples holding them compare equal only when the very same instance
        /// came back through the handler.
        /// </summary>
        private readonly object sample = new object();
        private readonly object template = new object();

        // The runtime's part: it creates the provider that the _Event interface's [ComEventInterface] names, on the COM object.
        private object Bind(Type events) =>
            Activator.CreateInstance(events.GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider, device);

        /// <summary>
        /// The cast needs the provider to implement T; otherwise it throws InvalidCastException.
        /// </summary>
        private T Bind<T>() => (T)Bind(typeof(T));

        // Raises one event on the device and checks what the handlers received.
        private void Expect<TEvents>(Action<TEvents> raise, params object[] received)
        {
            // Cleared first so records from earlier raises don't count; called with no received
            // values, the check demands that no handler ran at all.
            seen.Clear();
            // Raise does nothing when FindConnectionPoint was never asked for TEvents' GUID or no
            // sink is advised there, so a binding that never reached the device shows up as an
            // empty seen list.
            device.Raise(raise);
            Assert.Equal(received, seen.ToArray());
        }

        [Fact]
        public void GetSample_events_reach_their_handlers()
        {
            _IFPGetSampleEvents_Event op = Bind<_IFPGetSampleEvents_Event>();
            // Kept in a local because removal at the end needs this same delegate instance; a
            // fresh lambda would not be equal to it.
            _IFPGetSampleEvents_DoneEventHandler done = pSample => seen.Add(("Done", pSample));
            op.Done += done;
            op.DevDisconnected += () => seen.Add("DevDisconnected");
            op.DevConnected += () => seen.Add("DevConnected");
            // Error and SampleQuality handlers record the bare enum, and a boxed AIErrors never
            // equals a boxed AISampleQuality, so a value delivered to the wrong handler fails the
            // check.
            op.Error += errcode => seen.Add(errcode);

            Expect<_IFPGetSampleEvents>(s => s.Done(sample), ("Done", sample));
            Expect<_IFPGetSampleEvents>(s => s.DevDisconnected(), "DevDisconnected");
            Expect<_IFPGetSampleEvents>(s => s.DevConnected(), "DevConnected");
            Expect<_IFPGetSampleEvents>(s => s.Error(AIErrors.Er_NoDevice), AIErrors.Er_NoDevice);

            // The second Done handler goes on before the first comes off, so a Done handler stays
            // attached throughout; the final raise must reach only the new one, recorded as
            // ("Other", sample) and nothing else.
            op.Done += pSample => seen.Add(("Other", pSample));
            op.Done -= done;
            Expect<_IFPGetSampleEvents>(s => s.Done(sample), ("Other", sample));
        }

        /// <summary>
        /// Same checks for the X interface, which is given no SampleReady or SampleQuality
        /// handlers.
        /// </summary>
        [Fact]
        public void GetSampleX_events_reach_their_handlers()
        {
            _IFPGetSampleXEvents_Event op = Bind<_IFPGetSampleXEvents_Event>();
            _IFPGetSampleXEvents_DoneEventHandler done = pSample => seen.Add(("Done", pSample));
            op.Done += done;
            op.DevDisconnected += () => seen.Add("DevDisconnected");
            op.DevConnected += () => seen.Add("DevConnected");
            op.Error += errcode => seen.Add(errcode);

            Expect<_IFPGetSampleXEvents>(s => s.Done(sample), ("Done", sample));
            Expect<_IFPGetSampleXEvents>(s => s.DevDisconnected(), "DevDisconnected");
            Expect<_IFPGetSampleXEvents>(s => s.DevConnected(), "DevConnected");
            Expect<_IFPGetSampleXEvents>(s => s.Error(AIErrors.Er_DevBroken), AIErrors.Er_DevBroken);

            op.Done += pSample => seen.Add(("Other", pSample));
            op.Done -= done;
            Expect<_IFPGetSampleXEvents>(s => s.Done(sample), ("Other", sample));
        }

        /// <summary>
        /// Besides the four common events, SampleReady and SampleQuality are bound here and each
        /// raised once.
        /// </summary>
        [Fact]
        public void GetTemplate_events_reach_their_handlers()
        {
            _IFPGetTemplateEvents_Event op = Bind<_IFPGetTemplateEvents_Event>();
            _IFPGetTemplateEvents_DoneEventHandler done = pTemplate => seen.Add(("Done", pTemplate));
            op.Done += done;
            op.DevDisconnected += () => seen.Add("DevDisconnected");
            op.DevConnected += () => seen.Add("DevConnected");
            op.Error += errcode => seen.Add(errcode);
            // Tagged so its record can't be mistaken for Done's, which is tagged differently even
            // when it carries an object.
            op.SampleReady += pSample => seen.Add(("SampleReady", pSample));
            op.SampleQuality += Quality => seen.Add(Quality);

            Expect<_IFPGetTemplateEvents>(s => s.Done(template), ("Done", template));
            Expect<_IFPGetTemplateEvents>(s => s.DevDisconnected(), "DevDisconnected");
            Expect<_IFPGetTemplateEvents>(s => s.DevConnected(), "DevConnected");
            Expect<_IFPGetTemplateEvents>(s => s.Error(AIErrors.Er_BadQuality), AIErrors.Er_BadQuality);
            Expect<_IFPGetTemplateEvents>(s => s.SampleReady(sample), ("SampleReady", sample));
            Expect<_IFPGetTemplateEvents>(s => s.SampleQuality(AISampleQuality.Sq_TooDark), AISampleQuality.Sq_TooDark);

            op.Done += pTemplate => seen.Add(("Other", pTemplate));
            op.Done -= done;
            Expect<_IFPGetTemplateEvents>(s => s.Done(template), ("Other", template));
        }

        [Fact]
        public void GetTemplateX_events_reach_their_handlers()
        {
            _IFPGetTemplateXEvents_Event op = Bind<_IFPGetTemplateXEvents_Event>();
            _IFPGetTemplateXEvents_DoneEventHandler done = pTemplate => seen.Add(("Done", pTemplate));
            op.Done += done;
            op.DevDisconnected += () => seen.Add("DevDisconnected");
            op.DevConnected += () => seen.Add("DevConnected");
            op.Error += errcode => seen.Add(errcode);

            Expect<_IFPGetTemplateXEvents>(s => s.Done(template), ("Done", template));
            Expect<_IFPGetTemplateXEvents>(s => s.DevDisconnected(), "DevDisconnected");
            Expect<_IFPGetTemplateXEvents>(s => s.DevConnected(), "DevConnected");
            Expect<_IFPGetTemplateXEvents>(s => s.Error(AIErrors.Er_System), AIErrors.Er_System);

            op.Done += pTemplate => seen.Add(("Other", pTemplate));
            op.Done -= done;
            Expect<_IFPGetTemplateXEvents>(s => s.Done(template), ("Other", template));
        }

        /// <summary>
        /// Same pattern, with Er_RegFailed and Sq_TooLight as the values passed through.
        /// </summary>
        [Fact]
        public void RegisterTemplate_events_reach_their_handlers()
        {
            _IFPRegisterTemplateEvents_Event op = Bind<_IFPRegisterTemplateEvents_Event>();
            _IFPRegisterTemplateEvents_DoneEventHandler done = pTemplate => seen.Add(("Done", pTemplate));
            op.Done += done;
            op.DevDisconnected += () => seen.Add("DevDisconnected");
            op.DevConnected += () => seen.Add("DevConnected");
            op.Error += errcode => seen.Add(errcode);
            op.SampleReady += pSample => seen.Add(("SampleReady", pSample));
            op.SampleQuality += Quality => seen.Add(Quality);

            Expect<_IFPRegisterTemplateEvents>(s => s.Done(template), ("Done", template));
            Expect<_IFPRegisterTemplateEvents>(s => s.DevDisconnected(), "DevDisconnected");
            Expect<_IFPRegisterTemplateEvents>(s => s.DevConnected(), "DevConnected");
            Expect<_IFPRegisterTemplateEvents>(s => s.Error(AIErrors.Er_RegFailed), AIErrors.Er_RegFailed);
            Expect<_IFPRegisterTemplateEvents>(s => s.SampleReady(sample), ("SampleReady", sample));
            Expect<_IFPRegisterTemplateEvents>(s => s.SampleQuality(AISampleQuality.Sq_TooLight), AISampleQuality.Sq_TooLight);

            op.Done += pTemplate => seen.Add(("Other", pTemplate));
            op.Done -= done;
            Expect<_IFPRegisterTemplateEvents>(s => s.Done(template), ("Other", template));
        }

        [Fact]
        public void RegisterTemplateX_events_reach_their_handlers()
        {
            _IFPRegisterTemplateXEvents_Event op = Bind<_IFPRegisterTemplateXEvents_Event>();
            _IFPRegisterTemplateXEvents_DoneEventHandler done = pTemplate => seen.Add(("Done", pTemplate));
            op.Done += done;
            op.DevDisconnected += () => seen.Add("DevDisconnected");
            op.DevConnected += () => seen.Add("DevConnected");
            op.Error += errcode => seen.Add(errcode);

            Expect<_IFPRegisterTemplateXEvents>(s => s.Done(template), ("Done", template));
            Expect<_IFPRegisterTemplateXEvents>(s => s.DevDisconnected(), "DevDisconnected");
            Expect<_IFPRegisterTemplateXEvents>(s => s.DevConnected(), "DevConnected");
            Expect<_IFPRegisterTemplateXEvents>(s => s.Error(AIErrors.Er_AlreadyCreated), AIErrors.Er_AlreadyCreated);

            op.Done += pTemplate => seen.Add(("Other", pTemplate));
            op.Done -= done;
            Expect<_IFPRegisterTemplateXEvents>(s => s.Done(template), ("Other", template));
        }

        [Fact]
        public void VerifyTemplate_events_reach_their_handlers()
        {
            _IFPVerifyTemplateEvents_Event op = Bind<_IFPVerifyTemplateEvents_Event>();
            // The ref parameter forces explicit parameter types on the lambda; the record keeps
            // the pInfo array itself rather than its contents.
            _IFPVerifyTemplateEvents_DoneEventHandler done = (bool VerifyOk, ref object[] pInfo, AISecureModeMask Val) => seen.Add(("Done", VerifyOk, pInfo, Val));
            op.Done += done;
            op.DevDisconnected += () => seen.Add("DevDisconnected");
            op.DevConnected += () => seen.Add("DevConnected");
            op.Error += errcode => seen.Add(errcode);
            op.SampleReady += pSample => seen.Add(("SampleReady", pSample));
            op.SampleQuality += Quality => seen.Add(Quality);

            // A local so the raise can pass it by ref; the handler doesn't replace it, so the
            // expected tuple holds the same array instance, and the array inside the tuple is
            // compared by reference.
            object[] info = { template };
            Expect<_IFPVerifyTemplateEvents>(s => s.Done(true, ref info, AISecureModeMask.Sm_DevSignature), ("Done", true, info, AISecureModeMask.Sm_DevSignature));
            Expect<_IFPVerifyTemplateEvents>(s => s.DevDisconnected(), "DevDisconnected");
            Expect<_IFPVerifyTemplateEvents>(s => s.DevConnected(), "DevConnected");
            Expect<_IFPVerifyTemplateEvents>(s => s.Error(AIErrors.Er_BadSignature), AIErrors.Er_BadSignature);
            Expect<_IFPVerifyTemplateEvents>(s => s.SampleReady(sample), ("SampleReady", sample));
            Expect<_IFPVerifyTemplateEvents>(s => s.SampleQuality(AISampleQuality.Sq_LowContrast), AISampleQuality.Sq_LowContrast);

            op.Done += (bool VerifyOk, ref object[] pInfo, AISecureModeMask Val) => seen.Add(("Other", VerifyOk, pInfo, Val));
            op.Done -= done;
            // After the swap the raise carries false and Sm_None, which shows the arguments travel
            // through rather than a fixed record.
            Expect<_IFPVerifyTemplateEvents>(s => s.Done(false, ref info, AISecureModeMask.Sm_None), ("Other", false, info, AISecureModeMask.Sm_None));
        }

        [Fact]
        public void VerifyTemplateX_events_reach_their_handlers()
        {
            _IFPVerifyTemplateXEvents_Event op = Bind<_IFPVerifyTemplateXEvents_Event>();
            _IFPVerifyTemplateXEvents_DoneEventHandler done = (bool VerifyOk, ref object[] pInfo, AISecureModeMask Val) => seen.Add(("Done", VerifyOk, pInfo, Val));
            op.Done += done;
            op.DevDisconnected += () => seen.Add("DevDisconnected");
            op.DevConnected += () => seen.Add("DevConnected");
            op.Error += errcode => seen.Add(errcode);

            object[] info = { template };
            // Same shape as the verify test above, with Sm_FakeFingerDetection as the secure mode
            // and Er_InvalidArg as the error.
            Expect<_IFPVerifyTemplateXEvents>(s => s.Done(true, ref info, AISecureModeMask.Sm_FakeFingerDetection), ("Done", true, info, AISecureModeMask.Sm_FakeFingerDetection));
            Expect<_IFPVerifyTemplateXEvents>(s => s.DevDisconnected(), "DevDisconnected");
            Expect<_IFPVerifyTemplateXEvents>(s => s.DevConnected(), "DevConnected");
            Expect<_IFPVerifyTemplateXEvents>(s => s.Error(AIErrors.Er_InvalidArg), AIErrors.Er_InvalidArg);

            op.Done += (bool VerifyOk, ref object[] pInfo, AISecureModeMask Val) => seen.Add(("Other", VerifyOk, pInfo, Val));
            op.Done -= done;
            Expect<_IFPVerifyTemplateXEvents>(s => s.Done(false, ref info, AISecureModeMask.Sm_None), ("Other", false, info, AISecureModeMask.Sm_None));
        }

        /// <summary>
        /// One row per event interface: the _Event type to bind and an action raising Er_System on
        /// the matching source interface, so each theory using it runs eight times. The getter
        /// builds fresh TheoryData on each read.
        /// </summary>
        public static TheoryData<Type, Action<FenviMexDevice>> ErrorRaisers => new TheoryData<Type, Action<FenviMexDevice>>
        {
            { typeof(_IFPGetSampleEvents_Event), d => d.Raise<_IFPGetSampleEvents>(s => s.Error(AIErrors.Er_System)) },
            { typeof(_IFPGetSampleXEvents_Event), d => d.Raise<_IFPGetSampleXEvents>(s => s.Error(AIErrors.Er_System)) },
            { typeof(_IFPGetTemplateEvents_Event), d => d.Raise<_IFPGetTemplateEvents>(s => s.Error(AIErrors.Er_System)) },
            { typeof(_IFPGetTemplateXEvents_Event), d => d.Raise<_IFPGetTemplateXEvents>(s => s.Error(AIErrors.Er_System)) },
            { typeof(_IFPRegisterTemplateEvents_Event), d => d.Raise<_IFPRegisterTemplateEvents>(s => s.Error(AIErrors.Er_System)) },
            { typeof(_IFPRegisterTemplateXEvents_Event), d => d.Raise<_IFPRegisterTemplateXEvents>(s => s.Error(AIErrors.Er_System)) },
            { typeof(_IFPVerifyTemplateEvents_Event), d => d.Raise<_IFPVerifyTemplateEvents>(s => s.Error(AIErrors.Er_System)) },
            { typeof(_IFPVerifyTemplateXEvents_Event), d => d.Raise<_IFPVerifyTemplateXEvents>(s => s.Error(AIErrors.Er_System)) },
        };

        /// <summary>
        /// An instance method, so a delegate made from it is tied to one EventTests target;
        /// delegates with the same method but another target are not equal.
        /// </summary>
        private void RecordError(AIErrors errcode) => seen.Add(errcode);

        [Theory]
        [MemberData(nameof(ErrorRaisers))]
        public void Removing_a_handler_never_added_leaves_the_added_ones(Type events, Action<FenviMexDevice> raiseError)
        {
            object op = Bind(events);
            EventInfo error = events.GetEvent("Error");
            // Attached through reflection because the event's delegate type differs per row;
            // CreateDelegate builds one of that type bound to this instance.
            error.AddEventHandler(op, Delegate.CreateDelegate(error.EventHandlerType, this, nameof(RecordError)));
            // Its target is a different EventTests, so this delegate equals none attached and the
            // remove must leave this instance's handler in place; the new instance's own device
            // and list stay untouched.
            error.RemoveEventHandler(op, Delegate.CreateDelegate(error.EventHandlerType, new EventTests(), nameof(RecordError)));

            raiseError(device);
            // Exactly one record: the added handler still fires, and fires once.
            Assert.Equal(new object[] { AIErrors.Er_System }, seen.ToArray());
        }

        [Theory]
        [MemberData(nameof(ErrorRaisers))]
        public void Disposing_a_provider_unadvises_its_sinks(Type events, Action<FenviMexDevice> raiseError)
        {
            object op = Bind(events);
            EventInfo error = events.GetEvent("Error");
            // After Dispose the provider is expected to have removed its sink, so the raise must
            // record nothing; the cast throws if the provider is not IDisposable.
            error.AddEventHandler(op, Delegate.CreateDelegate(error.EventHandlerType, this, nameof(RecordError)));
            ((IDisposable)op).Dispose();

            raiseError(device);
            Assert.Empty(seen);
        }

        [Theory]
        [InlineData(typeof(FPGetSample), typeof(FPGetSampleClass), typeof(IFPGetSample))]
        [InlineData(typeof(FPGetSampleX), typeof(FPGetSampleXClass), typeof(IFPGetSampleX))]
        [InlineData(typeof(FPGetTemplate), typeof(FPGetTemplateClass), typeof(IFPGetTemplate))]
        [InlineData(typeof(FPGetTemplateX), typeof(FPGetTemplateXClass), typeof(IFPGetTemplateX))]
        [InlineData(typeof(FPRegisterTemplate), typeof(FPRegisterTemplateClass), typeof(IFPRegisterTemplate2))]
        [InlineData(typeof(FPRegisterTemplateX), typeof(FPRegisterTemplateXClass), typeof(IFPRegisterTemplateX2))]
        [InlineData(typeof(FPVerifyTemplate), typeof(FPVerifyTemplateClass), typeof(IFPVerifyTemplate))]
        [InlineData(typeof(FPVerifyTemplateX), typeof(FPVerifyTemplateXClass), typeof(IFPVerifyTemplateX))]
        public void Coclass_interfaces_are_wired_as_the_runtime_needs(Type coclassInterface, Type coclass, Type defaultInterface)
        {
            // The coclass interface's CoClass attribute must name the class, and both the
            // interface and the class must expose the default interface.
            Assert.Equal(coclass, coclassInterface.GetCustomAttribute<CoClassAttribute>().CoClass);
            Assert.Contains(defaultInterface, coclassInterface.GetInterfaces());
            Assert.Contains(defaultInterface, coclass.GetInterfaces());
            // The coclass interface carries the default interface's GUID.
            Assert.Equal(defaultInterface.GUID, coclassInterface.GUID);

            // Takes the first inherited interface whose name ends in _Event; a null here makes the
            // next assertion fail.
            Type events = Array.Find(coclassInterface.GetInterfaces(), i => i.Name.EndsWith("_Event"));
            Assert.Contains(events, coclass.GetInterfaces());
            ComEventInterfaceAttribute wiring = events.GetCustomAttribute<ComEventInterfaceAttribute>();
            // ComSourceInterfaces holds source interface names separated by NUL characters; only
            // the first is compared, and it is resolved within the coclass's own assembly.
            string source = coclass.GetCustomAttribute<ComSourceInterfacesAttribute>().Value.Split('\0')[0];
            Assert.Equal(coclass.Assembly.GetType(source), wiring.SourceInterface);
            // The provider must implement the _Event interface, which is what Bind<T>'s cast
            // relies on.
            Assert.Contains(events, wiring.EventProvider.GetInterfaces());
        }
    }
}
