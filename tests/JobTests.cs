using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxSUPPLATELib;
using Stubs;
using Xunit;
using static Tests.Helpers;

namespace Tests
{
    /// <summary>Each job of the wrapper, with the stand-in control attached as a host attaches it.</summary>
    public class JobTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so control, wrapper and counts start fresh
        /// every time.
        /// </summary>
        private readonly SupPlateControl control = new SupPlateControl();
        private readonly AxSupPlate plate;
        private readonly List<int> counts = new List<int>();

        public JobTests()
        {
            this.plate = Attached(this.control);
            this.plate.AfterRecogPlateEvent += (sender, e) => this.counts.Add(e.nGetPlateCount);
        }

        [Fact]
        public void RecognisesAPictureAndReadsEveryPlateBack()
        {
            object size = null;
            this.plate.ImageSizeInfo += (sender, e) => size = e.imageSize;

            this.plate.RecognisePicFile(Picture("car.png"));

            Assert.Equal(new Size(320, 240), size);
            Assert.Equal(new[] { 2 }, this.counts);
            Assert.Equal("AB1234", this.plate.GetPlateNumber(0));
            Assert.Equal("CD5678", this.plate.GetPlateNumber(1));
            Assert.Equal(1, this.plate.GetPlateColorNumber(1));
            Assert.Equal("Yellow", this.plate.GetPlateColorString(1, 1));
            // The second argument picks the naming: 1 gives English names, 0 the other set. Plate
            // 0 has colour 0.
            Assert.Equal("蓝", this.plate.GetPlateColorString(0, 0));
            int left = 0, right = 0, top = 0, bottom = 0;
            Assert.Equal(0, this.plate.GetPlateRect(1, ref left, ref right, ref top, ref bottom));
            Assert.Equal(new[] { 200, 300, 60, 90 }, new[] { left, right, top, bottom });
            var image = new int[100 * 30];
            // The pixels are written from the ref element onward, so the array must hold 100 × 30.
            // Plate 0 is exactly that size and entirely navy.
            Assert.Equal(0, this.plate.GetPlateImage(0, ref image[0], 100, 30));
            Assert.All(image, pixel => Assert.Equal(PlateArgb, pixel));
        }

        [Fact]
        public void GivesOutPixelsRecognisesThemAndSavesThem()
        {
            string picture = Picture("buffer.png");
            int width = 0, height = 0;
            Assert.Equal(0, this.plate.GetRecogImgWH(picture, ref width, ref height));
            Assert.Equal((320, 240), (width, height));
            var pixels = new int[width * height];
            Assert.Equal(0, this.plate.GetRecogImgBuf(picture, ref pixels[0]));
            Assert.Equal(White, pixels[0]);
            // The index is row × width + column. Row 150 and column 40 is the top-left corner of
            // AB1234.
            Assert.Equal(PlateArgb, pixels[150 * width + 40]);

            this.plate.RecogniseBuf(ref pixels[0], width, height);
            Assert.Equal(new[] { 2 }, this.counts);
            Assert.Equal("CD5678", this.plate.GetPlateNumber(1));

            string saved = In("saved.png");
            Assert.Equal(0, this.plate.SaveImageFile(saved, ref pixels[0], width, height));
            int savedWidth = 0, savedHeight = 0;
            this.plate.GetRecogImgWH(saved, ref savedWidth, ref savedHeight);
            Assert.Equal((320, 240), (savedWidth, savedHeight));
            var read = new int[width * height];
            this.plate.GetRecogImgBuf(saved, ref read[0]);
            // A saved PNG read back gives identical pixels.
            Assert.Equal(pixels, read);
        }

        [Fact]
        public void TwoAreasSplitThePlates()
        {
            var numbers = new List<string>();
            this.plate.AfterRecogPlateEvent += (sender, e) => numbers.AddRange(Enumerable.Range(0, e.nGetPlateCount).Select(this.plate.GetPlateNumber));
            this.plate.SetAreaRecogNum(2);
            // The arguments are index, left, right, top and bottom as fractions. Area 0 is the
            // left half, holding AB1234 (x < 160), and area 1 is the right half, holding CD5678.
            this.plate.AreaRecogInput(0, 0, 0.5, 0, 1);
            this.plate.AreaRecogInput(1, 0.5, 1, 0, 1);
            Assert.Equal(0, this.plate.PutAreaRecogPic(Picture("areas.png")));

            this.plate.AreaRecogStart();

            Assert.Equal(2, this.plate.GetAreaRecogNum());
            // Each area raises its own event with one plate.
            Assert.Equal(new[] { 1, 1 }, this.counts);
            Assert.Equal(new[] { "AB1234", "CD5678" }, numbers);
        }

        [Fact]
        public void DetectsCarsPerLaneWithOneLaneRed()
        {
            var detected = new List<object>();
            this.plate.DetectInfo += (sender, e) => detected.Add(e.detectInfo);
            this.plate.SetRoadLightStat(0, 1, 1);
            // A light setting stays pending and reads 0 until FinishSetLightStat applies it.
            Assert.Equal(0, this.plate.GetRoadLightStat(0, 1));
            this.plate.FinishSetLightStat();
            Assert.Equal(1, this.plate.GetRoadLightStat(0, 1));

            // Lanes are numbered in order of first appearance. Direction 7 has roads 11 and 12,
            // and direction 9 has road 21. Road (0,1) holds speeds 40 and 70, which average to 55.
            // Both of its cars pass on red, so its count is 2.
            this.plate.KinescopeDetectCar(Recording("7 11 50 AB1234 0", "7 12 40 CD5678 1", "7 12 70 EF9012 2", "9 21 30 GH3456 3"));

            Assert.Equal(4, detected.Count);
            Assert.Equal(2, this.plate.GetDirNum());
            Assert.Equal(new[] { 2, 1 }, new[] { this.plate.GetDirRoadNum(0), this.plate.GetDirRoadNum(1) });
            Assert.Equal(new[] { 1, 2 }, new[] { this.plate.GetDetectFlux(0, 0), this.plate.GetDetectFlux(0, 1) });
            Assert.Equal(55f, this.plate.GetSpeed(0, 1));
            Assert.Equal(new[] { 0, 2 }, new[] { this.plate.GetPeccancyCount(0, 0), this.plate.GetPeccancyCount(0, 1) });
            this.plate.TesttHandleBreak(0, 0);
            Assert.Equal(1, this.plate.GetPeccancyCount(0, 0));
            int dirId = 0, roadId = 0;
            // The indexes (1,0) map back to the recorded ids (9,21).
            Assert.Equal(0, this.plate.GetDirRoadID(1, ref dirId, 0, ref roadId));
            Assert.Equal((9, 21), (dirId, roadId));
        }

        [Fact]
        public void RecognisesTheCameraAndRecordings()
        {
            this.control.CameraPicture = Picture("camera.png", "XY0001 2 10 50 20 40");
            this.plate.RecogniseCamera();
            Assert.Equal("XY0001", this.plate.GetPlateNumber(0));
            var view = new int[320 * 240];
            Assert.Equal(0, this.plate.GetNearImage(ref view[0]));
            // XY0001 starts at left 10 and top 20, so the pixel is at row 20, column 10.
            Assert.Equal(PlateArgb, view[20 * 320 + 10]);
            var far = new int[320 * 240];
            Assert.Equal(0, this.plate.GetFarImage(0, ref far[0]));
            Assert.Equal(view, far);

            var numbers = new List<string>();
            this.plate.AfterRecogPlateEvent += (sender, e) => numbers.Add(this.plate.GetPlateNumber(0) + " " + this.plate.GetPlateColorString(0, 1));
            string recording = Recording("1 1 40 AB1234 0", "1 2 50 CD5678 4");
            this.plate.RecogKinescope(recording);
            this.plate.RecogKinescopeRealTime(recording);

            // That is one event from the camera and then one per car line in each recording pass.
            // The camera event fires before the handler below is added, which is why numbers holds
            // four entries.
            Assert.Equal(new[] { 1, 1, 1, 1, 1 }, this.counts);
            Assert.Equal(new[] { "AB1234 Blue", "CD5678 Green", "AB1234 Blue", "CD5678 Green" }, numbers);
        }

        [Fact]
        public void KeepsSettingsOpensDialogsAndIsRefusedRegistration()
        {
            this.plate.DisplayIndex = 3;
            this.plate.SetPlateMode(2);
            this.plate.SetRecogSourceCompressble(1);
            this.plate.AllowDetect(4, true);
            this.plate.SendComOrder(5);
            this.plate.GetPassedCarInfo("car");
            Assert.Equal(0, this.plate.SetVideoDetectMode(6));
            // Both setters return the previous value, which is 0 the first time.
            Assert.Equal(6, this.plate.SetVideoDetectMode(7));
            Assert.Equal(0, this.plate.SetKinescopeStat(8));
            Assert.Equal(8, this.plate.SetKinescopeStat(9));
            Assert.Equal(3, this.plate.DisplayIndex);
            // Only the latest value per call is kept. DisplayIndex is kept by the property and
            // does not appear here.
            Assert.Equal(new Dictionary<string, object>
            {
                ["SetPlateMode"] = 2, ["SetRecogSourceCompressble"] = 1, ["AllowDetect"] = (4, true), ["SendComOrder"] = 5,
                ["GetPassedCarInfo"] = "car", ["SetVideoDetectMode"] = 7, ["SetKinescopeStat"] = 9,
            }, this.control.Settings);
            // GetModulPath gives the folder of the control's assembly, without the file name.
            Assert.Equal(typeof(SupPlateControl).Assembly.Location, System.IO.Path.Combine(this.plate.GetModulPath(), "Stubs.dll"));

            this.plate.DlgSetAreaRecog();
            this.plate.DlgSetVideoDetectMode();
            this.plate.SetVideoDetectParam();
            this.plate.SetRecogParam();
            this.plate.OnOcrDBManage();
            this.plate.SetCameraPin();
            this.plate.SetCameraFilter();
            this.plate.ShowAboutBox();
            Assert.Equal(new[] { "DlgSetAreaRecog", "DlgSetVideoDetectMode", "SetVideoDetectParam", "SetRecogParam", "OnOcrDBManage", "SetCameraPin", "SetCameraFilter", "AboutBox" }, this.control.Dialogs);

            this.plate.RegistSupPlate();
            Assert.False(this.control.Registered);
        }

        [Fact]
        public void ErrorPaths()
        {
            this.plate.RecognisePicFile(Picture("error.png"));
            int left = -1, right = -1, top = -1, bottom = -1;
            // Index 2 is past the two plates. The call returns non-zero and leaves the ref values
            // untouched.
            Assert.NotEqual(0, this.plate.GetPlateRect(2, ref left, ref right, ref top, ref bottom));
            Assert.Equal(new[] { -1, -1, -1, -1 }, new[] { left, right, top, bottom });

            var wrapper = new AxSupPlate();
            // An instance that is not the control's interface leaves the wrapper with no usable
            // control, so calls must still throw the state exception.
            typeof(AxHost).GetField("instance", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(wrapper, new object());
            typeof(AxSupPlate).GetMethod("AttachInterfaces", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(wrapper, null);
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => wrapper.GetDirNum());
        }
    }
}
