// Stand-in for the diff engine of the COM type library MLItemsDiffLib and for the mail profile it
// logs on to. A profile is a folder; each *.xml file in it is one item, named by its file name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace MLItemsDiffLib {

    /// <summary>
    /// Logs on to a profile, lists its items and computes the differences of two of them.
    /// </summary>
    public class ItemsDiff {

        const uint PR_MESSAGE_CLASS_ID = 0x001A;
        const ushort PT_APPTIME = 7;
        const ushort PT_SYSTIME = 64;
        const ushort MV_FLAG = 0x1000;

        string _profile;
        Item _left;
        Item _right;

        public void Logon(string profile) {

            if (string.IsNullOrEmpty(profile))
                throw new ArgumentException("No profile was given.");

            if (!Directory.Exists(profile))
                throw new DirectoryNotFoundException("The profile \"" + profile + "\" is no folder.");

            _profile = profile;
        }

        public void Logoff() {
            _profile = null;
            _left = _right = null;
        }

        public string[] ItemTypes {
            get { return Store().Select(item => item.MessageClass).Where(c => c != null).Distinct().OrderBy(c => c, StringComparer.Ordinal).ToArray(); }
        }

        public string[] Items(string itemType) {
            return Store().Where(item => item.MessageClass == itemType).Select(item => item.Name).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        public void Diff(string left, string right) {
            _left = Load(left);
            _right = Load(right);
        }

        public IDifferences Properties { get { return Compare(_left.Props, _right.Props); } }

        public int RecipientsLeft { get { return _left.Recipients.Count; } }

        public int RecipientsRight { get { return _right.Recipients.Count; } }

        public IDifferences RecipientDiffs(int index) {
            return Compare(_left.Recipients[index], _right.Recipients[index]);
        }

        public int AttachmentsLeft { get { return _left.Attachments.Count; } }

        public int AttachmentsRight { get { return _right.Attachments.Count; } }

        public IDifferences AttachmentDiffs(int index) {
            return Compare(_left.Attachments[index], _right.Attachments[index]);
        }

        IEnumerable<Item> Store() {
            return Directory.GetFiles(_profile, "*.xml").Select(Item.Load);
        }

        Item Load(string name) {
            var path = Path.Combine(_profile, name + ".xml");
            if (!File.Exists(path))
                throw new ArgumentException("The profile holds no item \"" + name + "\".");
            return Item.Load(path);
        }

        /// <summary>
        /// Matches by tag: left's order first, then the right-only ones in right's order.
        /// </summary>
        static IDifferences Compare(List<Prop> left, List<Prop> right) {

            var diffs = new Differences();

            foreach (var l in left) {
                var r = right.FirstOrDefault(p => p.Tag == l.Tag);
                if (r == null)
                    diffs.Add(new Difference(l, l.Value, Missing.Value, DiffStateEnum.dsLeftOnly));
                else if (!SameValue(l.Value, r.Value))
                    diffs.Add(new Difference(l, l.Value, r.Value, DiffStateEnum.dsUneq));
            }

            foreach (var r in right.Where(r => !left.Any(l => l.Tag == r.Tag)))
                diffs.Add(new Difference(r, Missing.Value, r.Value, DiffStateEnum.dsRightOnly));

            return diffs;
        }

        static bool SameValue(object left, object right) {
            var leftValues = left as object[];
            var rightValues = right as object[];
            return leftValues != null && rightValues != null ? leftValues.SequenceEqual(rightValues) : Equals(left, right);
        }

        static object ToValue(ushort propType, string text) {
            switch (propType & ~MV_FLAG) {
            case PT_APPTIME:
                return double.Parse(text, CultureInfo.InvariantCulture);
            case PT_SYSTIME:
                return long.Parse(text, CultureInfo.InvariantCulture);
            default:
                return text;
            }
        }

        class Prop {
            public uint Tag;
            public string Name;
            public object Value;

            public ushort PropType { get { return (ushort)(Tag & 0xFFFF); } }

            public static List<Prop> Parse(XElement parent) {
                return parent.Elements("prop").Select(e => {
                    var prop = new Prop { Tag = Convert.ToUInt32((string)e.Attribute("tag"), 16), Name = (string)e.Attribute("name") };
                    prop.Value = (prop.PropType & MV_FLAG) != 0
                        ? e.Elements("v").Select(v => ToValue(prop.PropType, v.Value)).ToArray()
                        : ToValue(prop.PropType, e.Value);
                    return prop;
                }).ToList();
            }
        }

        class Item {
            public string Name;
            public List<Prop> Props;
            public List<List<Prop>> Recipients;
            public List<List<Prop>> Attachments;

            public string MessageClass {
                get { return Props.Where(p => p.Tag >> 16 == PR_MESSAGE_CLASS_ID).Select(p => p.Value as string).FirstOrDefault(); }
            }

            public static Item Load(string path) {
                var root = XDocument.Load(path).Root;
                return new Item {
                    Name = Path.GetFileNameWithoutExtension(path),
                    Props = Prop.Parse(root),
                    Recipients = root.Elements("recipient").Select(Prop.Parse).ToList(),
                    Attachments = root.Elements("attachment").Select(Prop.Parse).ToList()
                };
            }
        }

        class Difference : IDiffProp {

            public Difference(Prop prop, object left, object right, DiffStateEnum state) {
                PropType = prop.PropType;
                PropName = new[] { prop.Name };
                Left = left;
                Right = right;
                State = state;
            }

            public ushort PropType { get; private set; }
            public object Left { get; private set; }
            public object Right { get; private set; }
            public DiffStateEnum State { get; private set; }
            public string[] PropName { get; private set; }
        }

        class Differences : List<IDiffProp>, IDifferences {
        }
    }
}
