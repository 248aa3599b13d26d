// Replaces PWLib's ElmoStatusRegister for this project: the value of an Elmo drive's SR register.
namespace PWLib.Hardware.Elmo
{
    public class ElmoStatusRegister
    {
        public ElmoStatusRegister(int value)
        {
            Value = value;
        }

        public int Value { get; }
    }
}
