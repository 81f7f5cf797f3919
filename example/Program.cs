// An enrolment and a verification, with the stand-in device of stubs/ playing the reader.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Interop.FenviMex;
using Stubs;

var device = new FenviMexDevice();

// The runtime's part on Windows: `op.Done += h` on a COM object creates the provider that the
// _Event interface's [ComEventInterface] names, with the COM object as its container.
T Bind<T>(object comObject) =>
    (T)Activator.CreateInstance(typeof(T).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider, comObject);

_IFPRegisterTemplateEvents_Event register = Bind<_IFPRegisterTemplateEvents_Event>(device);
register.SampleQuality += quality => Console.WriteLine($"Register: sample quality {quality}");
register.SampleReady += sample => Console.WriteLine($"Register: sample ready: {sample}");
register.Error += error => Console.WriteLine($"Register: error {error}");
register.Done += template => Console.WriteLine($"Register: done: {template}");

device.Raise<_IFPRegisterTemplateEvents>(s => s.SampleQuality(AISampleQuality.Sq_TooLight));
for (int touch = 1; touch <= 3; touch++)
{
    device.Raise<_IFPRegisterTemplateEvents>(s => s.SampleQuality(AISampleQuality.Sq_Good));
    device.Raise<_IFPRegisterTemplateEvents>(s => s.SampleReady($"sample {touch}"));
}
device.Raise<_IFPRegisterTemplateEvents>(s => s.Done("registration template"));

_IFPVerifyTemplateEvents_Event verify = Bind<_IFPVerifyTemplateEvents_Event>(device);
verify.Done += (bool VerifyOk, ref object[] pInfo, AISecureModeMask Val) =>
    Console.WriteLine($"Verify: done: VerifyOk {VerifyOk}, {pInfo.Length} pInfo entries, secure mode {Val}");

object[] info = { "registration template", "verification template" };
device.Raise<_IFPVerifyTemplateEvents>(s => s.Done(true, ref info, AISecureModeMask.Sm_DevSignature));
