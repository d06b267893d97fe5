/*
 * Reads metadata by reflection, without creating any COM object, to check the contract that lets
 * VIDEOCAPLib's types reach the control. It checks equal DispIds between each class and its
 * dispinterface, CoClass links and shared GUIDs, and the event source, provider and delegate
 * signatures. CoClasses holds each object as coclass interface, class and dispinterface. DispIds
 * and Parameters reduce members to sorted strings, so one Assert.Equal compares two types.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using VIDEOCAPLib;
using Xunit;

namespace VIDEOCAPLib.Tests {
    /// <summary>
    /// Calls on the control go by DispId, and events reach a program only through the types that
    /// the interop attributes name: a mismatch here breaks a job on a real control.
    /// </summary>
    public class InteropContractTests {
        // coclass interface, its class, the class's dispinterface
        private static readonly Type[][] CoClasses = {
            new[] { typeof(VideoCap), typeof(VideoCapClass), typeof(_DVideoCap) },
            new[] { typeof(VideoCompressor), typeof(VideoCompressorClass), typeof(IVideoCompressor) },
            new[] { typeof(VideoCompressors), typeof(VideoCompressorsClass), typeof(IVideoCompressors) },
            new[] { typeof(VideoFormats), typeof(VideoFormatsClass), typeof(IVideoFormats) },
            new[] { typeof(VideoInputs), typeof(VideoInputsClass), typeof(IVideoInputs) },
            new[] { typeof(WMVProfiles), typeof(WMVProfilesClass), typeof(IWMVProfiles) },
        };

        /// <summary>
        /// Lists the public instance methods declared on the type itself, without accessors, as
        /// Name=DispId sorted ordinally. Source order therefore does not count, and a missing
        /// DispId gives Name= and fails. An explicitly implemented member is private, so it is
        /// absent from the class's list.
        /// </summary>
        private static string[] DispIds(Type type) {
            return type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .Where(method => !method.IsSpecialName)
                .Select(method => method.Name + "=" + method.GetCustomAttribute<DispIdAttribute>()?.Value)
                .OrderBy(entry => entry, StringComparer.Ordinal).ToArray();
        }

        /// <summary>
        /// A ref parameter's FullName ends in &amp;, such as System.Int16&amp; for a ref short, so
        /// a delegate that drops ref no longer matches.
        /// </summary>
        private static string[] Parameters(MethodInfo method) {
            return method.GetParameters().Select(parameter => parameter.ParameterType.FullName).ToArray();
        }

        [Fact]
        public void EachClassDeclaresTheMembersOfItsDispinterfaceWithTheSameDispIds() {
            foreach (var coClass in CoClasses) {
                Assert.Equal(DispIds(coClass[2]), DispIds(coClass[1]));
            }
        }

        [Fact]
        public void EachCoClassInterfaceNamesItsClassAndSharesItsDispinterfaceGuid() {
            foreach (var coClass in CoClasses) {
                Assert.Equal(coClass[1], coClass[0].GetCustomAttribute<CoClassAttribute>().CoClass);
                Assert.Equal(coClass[2].GUID, coClass[0].GUID);
                // The class must implement the coclass interface, which must in turn extend the
                // dispinterface.
                Assert.True(coClass[2].IsAssignableFrom(coClass[0]) && coClass[0].IsAssignableFrom(coClass[1]));
            }
        }

        [Fact]
        public void EventsAreWiredToTheEventDispinterfaceAndItsProvider() {
            // The attribute keeps its interface names in one string separated by null characters.
            // Each name is resolved in the class's assembly, and an unknown name gives null and
            // fails the comparison.
            var sources = typeof(VideoCapClass).GetCustomAttribute<ComSourceInterfacesAttribute>().Value
                .Split(new[] { '\0' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(name => typeof(VideoCapClass).Assembly.GetType(name));
            Assert.Equal(new[] { typeof(_DVideoCapEvents) }, sources);

            var eventInterface = typeof(_DVideoCapEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>();
            Assert.Equal(typeof(_DVideoCapEvents), eventInterface.SourceInterface);
            Assert.True(typeof(_DVideoCapEvents_Event).IsAssignableFrom(eventInterface.EventProvider));
        }

        [Fact]
        public void EachEventDelegateTakesTheParametersOfItsEventMethod() {
            var events = typeof(_DVideoCapEvents_Event).GetEvents();
            Assert.Equal(typeof(_DVideoCapEvents).GetMethods().Select(method => method.Name).OrderBy(name => name),
                events.Select(e => e.Name).OrderBy(name => name));
            Assert.Equal(events.Select(e => e.Name).OrderBy(name => name),
                typeof(VideoCapClass).GetEvents().Select(e => e.Name).OrderBy(name => name));
            foreach (var e in events) {
                Assert.Equal(Parameters(typeof(_DVideoCapEvents).GetMethod(e.Name)),
                    Parameters(e.EventHandlerType.GetMethod("Invoke")));
            }
        }
    }
}
