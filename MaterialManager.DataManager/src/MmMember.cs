/*
 * Holds one member record as a COM-creatable data object: a numeric id, a title and description, a
 * structure type and group name, a multiplier, a level, a concrete grade, a job number, a model
 * name, a unique id string and a UI index. The properties pass values through unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("00E68F72-D27B-46D4-858B-36411580E6C1")]
    [ProgId("DataManager.MmMember.25.0")]
    public class MmMember : IMmMember
    {
        private int _MemberId;
        private string _MemberTitle;
        private string _Description;
        private string _StructureType;
        private string _GroupName;
        private int _Multiplier;
        /// <summary>
        /// MemberLevel is a double, while the other numeric values are ints.
        /// </summary>
        private double _MemberLevel;
        private string _ConcreteGrade;
        private string _JobNumber;
        private string _ModelName;
        /// <summary>
        /// UniqueId is a plain string with no format check; the constructor leaves it empty rather
        /// than generating a value.
        /// </summary>
        private string _UniqueId;
        private int uiIndex;

        /// <summary>
        /// Sets every string to empty. MemberId, Multiplier, MemberLevel and UiIndex stay at 0, so
        /// a new member has a multiplier of 0 until one is assigned.
        /// </summary>
        public MmMember()
        {
            MemberTitle = string.Empty;
            Description = string.Empty;
            StructureType = string.Empty;
            GroupName = string.Empty;
            ConcreteGrade = string.Empty;
            JobNumber = string.Empty;
            ModelName = string.Empty;
            UniqueId = string.Empty;
        }

        public int MemberId { get => _MemberId; set => _MemberId = value; }
        public string MemberTitle { get => _MemberTitle; set => _MemberTitle = value; }
        public string Description { get => _Description; set => _Description = value; }
        public string StructureType { get => _StructureType; set => _StructureType = value; }
        public string GroupName { get => _GroupName; set => _GroupName = value; }
        public int Multiplier { get => _Multiplier; set => _Multiplier = value; }
        public double MemberLevel { get => _MemberLevel; set => _MemberLevel = value; }
        public string ConcreteGrade { get => _ConcreteGrade; set => _ConcreteGrade = value; }
        public string JobNumber { get => _JobNumber; set => _JobNumber = value; }
        public string ModelName { get => _ModelName; set => _ModelName = value; }
        public string UniqueId { get => _UniqueId; set => _UniqueId = value; }
        public int UiIndex { get => uiIndex; set => uiIndex = value; }
    }
}
