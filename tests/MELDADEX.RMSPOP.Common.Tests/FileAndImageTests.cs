/*
 * Exercises the file and image helpers on real files and bitmaps. CreateFile makes a file in a
 * fresh temporary folder and leaves its full path in the static CommonHelper.FilePath, which the
 * rest of the first test reads and writes through. ReadImage is expected to give JPEG bytes of the
 * same size, and CreateThumbnail to keep small images and shrink large ones.
 */
using System;
using System.Drawing;
using System.IO;
using MELDADEX.RMSPOP.Common;
using Xunit;

namespace MELDADEX.RMSPOP.Common.Tests
{
    public class FileAndImageTests
    {
        [Fact]
        public void CreateFileThenReadItBack()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            try
            {
                CommonHelper.CreateFile(dir, "columns.txt");
                Assert.StartsWith(dir, CommonHelper.FilePath);
                Assert.EndsWith("columns.txt", CommonHelper.FilePath);
                Assert.True(File.Exists(CommonHelper.FilePath));
                // A file that does not exist reads as one empty line rather than an exception.
                Assert.Equal(new[] { "" }, CommonHelper.ReadColumnFile(CommonHelper.FilePath + ".missing"));

                File.WriteAllLines(CommonHelper.FilePath, new[] { "Code", "Price" });
                Assert.Equal(new[] { "Code", "Price" }, CommonHelper.ReadColumnFile(CommonHelper.FilePath));
                Assert.Equal(File.ReadAllBytes(CommonHelper.FilePath), CommonHelper.ReadFile(CommonHelper.FilePath));
                // ReadFile leaves the file free for an exclusive open.
                using (new FileStream(CommonHelper.FilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }

                // Creating the same name again leaves an empty file.
                CommonHelper.CreateFile(dir, "columns.txt");
                Assert.Equal(0, new FileInfo(CommonHelper.FilePath).Length);
            }
            finally
            {
                File.Delete(CommonHelper.FilePath);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ReadImageGivesJpeg()
        {
            using (var bmp = new Bitmap(12, 8))
            {
                byte[] bytes = CommonHelper.ReadImage(bmp);
                // 0xFF 0xD8 is the JPEG start-of-image marker.
                Assert.Equal(0xFF, bytes[0]);
                Assert.Equal(0xD8, bytes[1]);
                using (var image = Image.FromStream(new MemoryStream(bytes)))
                    Assert.Equal(new Size(12, 8), image.Size);
            }
        }

        [Fact]
        public void ThumbnailKeepsSmallImagesAndResizesLargeOnes()
        {
            var small = new Bitmap(10, 10);
            // An image already within the bounds comes back as the same object.
            Assert.Same(small, CommonHelper.CreateThumbnail(small, 20, 20));

            using (var thumb = CommonHelper.CreateThumbnail(new Bitmap(40, 30), 20, 15))
                Assert.Equal(new Size(20, 15), thumb.Size);
        }
    }
}
