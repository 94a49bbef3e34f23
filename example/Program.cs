namespace Example
{
    using System;
    using AxSUPPLATELib;
    using Stubs;

    /// <summary>
    /// Recognises the picture named on the command line and prints each plate found, read back
    /// through the wrapper.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var plate = new AxSupPlate();
            SupPlateHost.Attach(plate, new SupPlateControl());
            plate.AfterRecogPlateEvent += (sender, e) =>
            {
                Console.WriteLine("{0} plate(s)", e.nGetPlateCount);
                for (int i = 0; i < e.nGetPlateCount; i++)
                {
                    int left = 0, right = 0, top = 0, bottom = 0;
                    plate.GetPlateRect(i, ref left, ref right, ref top, ref bottom);
                    Console.WriteLine("{0} {1} left {2} right {3} top {4} bottom {5}",
                        plate.GetPlateNumber(i), plate.GetPlateColorString(i, 1), left, right, top, bottom);
                }
            };
            plate.RecognisePicFile(args[0]);
        }
    }
}
