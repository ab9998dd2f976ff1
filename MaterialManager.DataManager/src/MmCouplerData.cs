/*
 * Holds seven integer values for a coupler's first leg, each a property that reads and writes its
 * own private field with no range checks. Every value starts at zero, and no property depends on
 * another. ComVisible(false) keeps the class out of COM registration, so it has no ProgId and COM
 * code cannot create it by name.
 */
using System;
using System.Runtime.InteropServices;

namespace MaterialManager.DataManager
{
    [ComVisible(false)]
    [ClassInterface(ClassInterfaceType.None), Guid("897D8837-A7F7-469f-955F-7FEC7498451C")]
    public class MmCouplerData : IMmCouplerData
    {
        //implements the IMmCouplerData properties 
        public MmCouplerData()
        {
            // All values are plain ints, and any coded meaning is applied by callers. Zero is both
            // the starting value and the int default, so it cannot show whether a value was set.
            this.Leg1Treatement = 0;

            this.Leg1CouplerManufacture = 0;

            this.Leg1CouplerType = 0;

            this.Leg1CoupledtoSize = 0;

            // Leg1CoupledtoDiameter and Leg1CoupledtoNormalDiameter are independent fields;
            // setting one leaves the other unchanged.
            this.Leg1CoupledtoDiameter = 0;

            this.Leg1CoupledtoNormalDiameter = 0;

            this.Leg1CouplerSymbolType = 0;
        }

        public int Leg1Treatement
        {
            get { return this._leg1Treatement; }
            set { this._leg1Treatement = value; }

        }
        public int Leg1CouplerManufacture
        {
            get { return this._leg1CouplerManufacture; }
            set { this._leg1CouplerManufacture = value; }
        }

        public int Leg1CouplerType
        {
            get { return this._leg1CouplerType; }
            set { this._leg1CouplerType = value; }

        }
        public int Leg1CoupledtoSize
        {
            get { return this._leg1CoupledtoSize; }
            set { this._leg1CoupledtoSize = value; }
        }
        public int Leg1CoupledtoDiameter
        {
            get { return this._leg1CoupledtoDiameter; }
            set { this._leg1CoupledtoDiameter = value; }
        }

        public int Leg1CoupledtoNormalDiameter
        {
            get { return this._leg1CoupledtoNormalDiameter; }
            set { this._leg1CoupledtoNormalDiameter = value; }

        }
        public int Leg1CouplerSymbolType
        {
            get { return this._leg1CouplerSymbolType; }
            set { this._leg1CouplerSymbolType = value; }

        }

        //private members 

        private int _leg1Treatement;
        private int _leg1CouplerManufacture;
        private int _leg1CouplerType;
        private int _leg1CoupledtoSize;
        private int _leg1CoupledtoDiameter;
        private int _leg1CoupledtoNormalDiameter;
        private int _leg1CouplerSymbolType;

    }
}
