// Stand-in for the video capture control's collections: these machines have no COM and no
// capture device, so each collection is made from the lists that the caller gives.
using System;
using System.Collections;
using System.Linq;

namespace VIDEOCAPLib.Stubs {
    /// <summary>The one list of names behind each collection; a name that is not there gives -1.</summary>
    public class StandInList : IEnumerable {
        protected readonly string[] names;

        public StandInList(string[] names) {
            this.names = names;
        }

        protected short Find(string name) => (short)Array.IndexOf(names, name);
        public IEnumerator GetEnumerator() => names.GetEnumerator();
    }

    public class VideoCompressorStandIn : VideoCompressor {
        private readonly bool hasPropertyPage;

        public VideoCompressorStandIn(bool hasPropertyPage) {
            this.hasPropertyPage = hasPropertyPage;
        }

        public bool ShowPropertyPage() => hasPropertyPage;
    }

    public class VideoCompressorsStandIn : StandInList, VideoCompressors {
        private readonly string[] withPropertyPage;

        public VideoCompressorsStandIn(string[] names, params string[] withPropertyPage) : base(names) {
            this.withPropertyPage = withPropertyPage;
        }

        public short FindVideoCompressor(string strName) => Find(strName);
        public string FindVideoCompressorName(short index) => names[index];
        public bool HasPropertyPage(short iIndex) => withPropertyPage.Contains(names[iIndex]);
        public bool ShowPropertyPage(short iIndex) => HasPropertyPage(iIndex);
    }

    /// <summary>Format names such as 640x480: the width and height are read from the name.</summary>
    public class VideoFormatsStandIn : StandInList, VideoFormats {
        public VideoFormatsStandIn(params string[] names) : base(names) {
        }

        public short FindVideoFormat(string strVideoFormat) => Find(strVideoFormat);
        public string FindVideoFormatName(short index) => names[index];
        public int FindVideoFormatWidth(short index) => int.Parse(names[index].Split('x')[0]);
        public int FindVideoFormatHeight(short index) => int.Parse(names[index].Split('x')[1]);
    }

    public class VideoInputsStandIn : StandInList, VideoInputs {
        public VideoInputsStandIn(params string[] names) : base(names) {
        }

        public short FindVideoInput(string strVideoInput) => Find(strVideoInput);
        public string FindVideoInputName(short index) => names[index];
    }

    public class WMVProfilesStandIn : StandInList, WMVProfiles {
        private readonly string[] descriptions;

        public WMVProfilesStandIn(string[] names, string[] descriptions) : base(names) {
            this.descriptions = descriptions;
        }

        public short FindWMVProfile(string strProfile) => Find(strProfile);
        public string FindWMVProfileName(short index) => names[index];
        public string FindWMVProfileDesc(short index) => descriptions[index];
    }
}
