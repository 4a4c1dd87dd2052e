/*
 * Holds the ID number and bus address of one attached module, each -1 until a valid value is
 * assigned. The constructors route inputs through the property setters so the same checks apply,
 * and the getters report the unset state as ErrorReport codes.
 */
using System;
using ErrorLogging;

namespace EASYBUSModule
{
    public class cl_AttachedModule
    {
        private short i16_Address = -1;
        private int i32_IDNumber = -1;

        public cl_AttachedModule()
        {
            InitializeComponents();
            i16_Address = -1;
            i32_IDNumber = -1;
        }

        public cl_AttachedModule(Int32 param_i32_IDNumber)
        {
            InitializeComponents();
            // Goes through the setter, so an ID of 0 leaves the field at -1.
            ID_Number = param_i32_IDNumber;
            i16_Address = -1;
        }

        public cl_AttachedModule(Int32 param_i32_IDNumber, Int16 param_i16_Address)
        {
            InitializeComponents();
            ID_Number = param_i32_IDNumber;
            // Through the setter, an address of 0 or below keeps -1, so Address then reads as
            // AddressNotSet.
            Address = param_i16_Address;
        }

        private void InitializeComponents()
        {

        }

        public virtual Int32 ID_Number
        {
            get
            {
                // An unset ID (-1) reads as IDNumberNotSet (-265) rather than exposing the sentinel.
                if (i32_IDNumber != -1)
                    return i32_IDNumber;
                return (Int32)ErrorReport.ProgrammErrors.IDNumberNotSet;
            }


            set
            {
                // Any non-zero value is stored, negatives included; assigning -1 makes the ID read
                // as unset again.
                if (value != 0)
                    i32_IDNumber = value;
                else
                    value = (Int32)ErrorReport.ProgrammErrors.IDNumberNotSet;
            }
        }

        public virtual Int16 Address
        {
            get
            {
                // An unset address (-1) reads as AddressNotSet (-264).
                if (i16_Address != -1)
                    return i16_Address;
                return (Int16)ErrorReport.ProgrammErrors.AddressNotSet;
            }
            set
            {
                if (value > 0)
                    i16_Address = value;
                else
                    value = (Int16)ErrorReport.ProgrammErrors.AddressNotSet;
            }


        }
    }
}
