/*
 * Loads a whole animation file into memory, checks its four-byte type tag, reads its size, frame
 * count and 256-colour palette, and decodes frames into a buffer of palette indices. Each decode
 * clears the buffer to 0xFF and replays every frame from the first up to the requested one, so the
 * work grows with the frame number. The constructor decodes frame 1. IncrementFrame and
 * IncrementFrameLoop advance a shared counter and decode again. GetCurrentFrame and GetPixel read
 * the current buffer, the first as a PalettisedBitmap and the second as colours from the file's
 * palette.
 */
using System;

using System.IO; 
using System.Windows.Forms;


using System.Drawing;
using System.Drawing.Imaging;

namespace PPaintAnim
{
    public class DPAnimation
    {
        /// <summary>
        /// The whole file; OpenFile and DecodeFrame read every header field, the palette and the
        /// frame codes from it by byte offset.
        /// </summary>
        byte[] fileCache;
        /// <summary>
        /// Current frame as one palette index per pixel, row-major, width*height long; ClearFrame
        /// replaces it before each decode.
        /// </summary>
        byte[] frame;
        byte[] frame_bytes;
        Bitmap cur_frame;
        BitmapData bmdata;
        public int tempoffset;
        /// <summary>
        /// Starts at 1, the frame the constructor decodes; the Increment methods raise it before
        /// decoding.
        /// </summary>
        int frame_num = 1;
        /// <summary>
        /// The Width and Height setters ignore assigned values; both sizes come from the file
        /// header.
        /// </summary>
        public int Width
        {
           get { return width; }
           set { }
        }

        public int Height
        {
            get { return height; }
            set { }
        }
        
        string fileType;
        int numRecords;
        int numFrames;
        int height;
        int width;
        int delay;


        /// <summary>
        /// Filled from the file in OpenFile; GetPixel and GetPaletteEntry index it with frame
        /// values 0–255.
        /// </summary>
        Color[] palette = new Color[256];
        
        /// <summary>
        /// Offsets into fileCache, two-byte fields read low byte first through CreateInt; the 256
        /// four-byte palette entries from bytePalette end exactly at byteFirstRecord (256 + 1024 =
        /// 1280).
        /// </summary>
        const int byteNumLPs = 6;
        const int byteNumRecords = 8;
        const int byteFileType = 16;
        const int byteHeight = 22;
        const int byteWidth = 20;
        const int byteFrames = 64;
        const int byteDelay = 68;
        const int bytePalette = 256;
        const int byteFirstRecord = 1280;
        const int lpFileHeaderSize = 128;
        const int lpDescriptorSize = 6;

        /// <summary>
        /// A file without the type tag shows a message box and throws InvalidDataException out of
        /// the constructor.
        /// </summary>
        public DPAnimation(string filename)
        {
            OpenFile(filename);
        }

        ~DPAnimation()
        {
        }

        /// <summary>
        /// Little-endian 16-bit value: bytes 0x40, 0x01 give 1*256 + 64 = 320.
        /// </summary>
        int CreateInt(byte byte1, byte byte2)
        {
            return byte2*256 + byte1;
        }

        /// <summary>
        /// Decodes nothing; the next Increment call raises the counter to 1 and decodes frame 1
        /// again.
        /// </summary>
        public void Reset()
        {
           frame_num = 0;
        }

        /// <summary>
        /// The counter wraps to 1 on reaching numFrames, so with numFrames = 5 frames play 2, 3, 4,
        /// 1, 2 and frame 5 is never decoded here.
        /// </summary>
        public void IncrementFrameLoop()
        {
           frame_num++;
           if (frame_num >= numFrames)
           {
             frame_num = 1;
            }
           DecodeAnimation(frame_num);
        }

        /// <summary>
        /// Once the counter reaches numFrames this returns false without decoding, leaving the last
        /// frame in the buffer; the counter keeps rising, so later calls also return false until
        /// Reset.
        /// </summary>
        public bool IncrementFrame()
        {
           frame_num++;
           if (frame_num >= numFrames)
           {
              return(false);
           } else { 
              DecodeAnimation(frame_num);
              return(true);
           }
        }
      
        /// <summary>
        /// Copies the current indices into a new PalettisedBitmap of the same size.
        /// </summary>
        public PalettisedBitmap GetCurrentFrame()
        {
           PalettisedBitmap palBmp = new PalettisedBitmap(width, height);
           for (int yPixel=0; yPixel<height; yPixel++)
           {
              for (int xPixel=0; xPixel<width; xPixel++)
              {
                palBmp.SetPixel(xPixel, yPixel,frame[yPixel*width+xPixel]);
              }
           }
           return(palBmp);  
        }

        /// <summary>
        /// Skip codes in DecodeFrame leave earlier pixels in place, so frame n is rebuilt by
        /// applying frames 1 to n in turn onto a cleared buffer.
        /// </summary>
        void DecodeAnimation(int framenum)
        {
           int count=1;
           // Starts at a fixed offset and moves past any zero bytes to where the frame data
           // begins.
           int offset = 1300;
           
           while (fileCache[offset] == 0)
           {
                offset++;
           }

           int frameOffset = 0;
           ClearFrame();
           bool fileOk = true;
           try
           {
               // The first frame is expected numFrames*2 + 8 bytes further on (28 for 10 frames);
               // if decoding there throws, the buffer is cleared and decoding retries two bytes
               // later.
               frameOffset = DecodeFrame(offset + numFrames*2+8);
           }
           catch 
           {
                fileOk = false;
           }
           if (!fileOk)
           {
               fileOk = true;
               ClearFrame();
               try
               {
                    frameOffset = DecodeFrame(offset + numFrames*2+10);
               }
               catch 
               {
                    fileOk = false;
               }
           
           }
           // Each later frame starts 4 bytes past the end offset returned for the previous one. An
           // exception ends the replay silently, leaving the frames applied so far; if both
           // first-frame attempts threw, none are applied.
           if (fileOk)
           {
               try
               {
                   while (count < framenum)
                   {
                       frameOffset = DecodeFrame(frameOffset + 4);
                       count++;
                   }
               }
               catch
               {
               }
               
           }
        }

        void OpenFile(string filename)
        {
            fileCache = File.ReadAllBytes(filename);
            // One character per byte from the four bytes at byteFileType.
            fileType = Convert.ToChar(fileCache[byteFileType]).ToString() + Convert.ToChar(fileCache[byteFileType + 1]) + Convert.ToChar(fileCache[byteFileType + 2]) + Convert.ToChar(fileCache[byteFileType + 3]);
            if (fileType == "ANIM")
            {
                numRecords = CreateInt(fileCache[byteNumRecords], fileCache[byteNumRecords + 1]);
                numFrames = CreateInt(fileCache[byteFrames], fileCache[byteFrames + 1]);
                height = CreateInt(fileCache[byteHeight], fileCache[byteHeight + 1]);
                width = CreateInt(fileCache[byteWidth], fileCache[byteWidth + 1]);

                // A single byte, unlike the two-byte fields.
                delay = fileCache[byteDelay];

                // The bitmap is locked only to learn the row stride for this width, then released
                // and disposed.
                cur_frame = new Bitmap(width, height);
                bmdata = cur_frame.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, cur_frame.PixelFormat);
                frame_bytes = new byte[bmdata.Stride * height];
                cur_frame.UnlockBits(bmdata);
                cur_frame.Dispose();

                int insertCount = 0;
                // Entries are stored blue, green, red, then a skipped fourth byte: entry 1 takes
                // blue from byte 260, green from 261 and red from 262.
                for (int count = 0; count < palette.Length; count++)
                {
                    palette[count] = Color.FromArgb(fileCache[bytePalette + insertCount + 2], fileCache[bytePalette + insertCount + 1], fileCache[bytePalette + insertCount]);
                    insertCount += 4;
                }

                DecodeAnimation(1);
            }
            else
            {
                MessageBox.Show("File is not a PC Deluxe Paint Animation ANIM file.");
                throw new InvalidDataException("Not a Deluxe Paint animation: " + filename);
            }

        }

        void ClearFrame()
        {
            // Pixels that no decoded frame writes keep index 0xFF.
            frame = new byte[width * height];
            for (int count = 0; count < frame.Length; count++)
            {
                frame[count] = 0xFF;
            }
        }

        // returns offset just past the end of the frame data 
        int DecodeFrame(int byteOffset)
        {
            // Writes from pixel 0, moving pindex forward; codes that run past the buffer or the
            // file throw IndexOutOfRangeException, which DecodeAnimation catches.
            int pindex=0;
            int offset = byteOffset;
            int ctrl_byte;
            int count;
            byte data_byte;
            int i;
             
            while(true)
              {
                ctrl_byte=fileCache[offset];
                offset++;
                // Code 0: a count byte then an index byte; 00 05 07 writes index 7 to five pixels.
                if (ctrl_byte == 0)
                  {
                    ctrl_byte=fileCache[offset];
                    offset++;
                    data_byte=fileCache[offset];
                    offset++;
                    for (i=0;i<ctrl_byte;i++)
                      {
                        frame[pindex+i]=data_byte;
                      }
                      pindex+=ctrl_byte; 
                  } 
                else
                  {
                    // Codes 1 to 0x7F copy that many following bytes into the buffer as indices.
                    if ((ctrl_byte & 0x80)==0)
                      {
                        for (i=0;i<ctrl_byte;i++)
                          {
                            frame[pindex+i]=fileCache[offset+i];
                          }
                        offset+=ctrl_byte;
                        pindex+=ctrl_byte;
                      }
                    else
                      {
                        // Codes 0x81 to 0xFF skip (code − 0x80) pixels, so 0x83 skips 3; code 0x80
                        // alone is followed by a 16-bit little-endian word.
                        ctrl_byte-=0x80;
                        if (ctrl_byte>0)
                              pindex+=ctrl_byte;
                        else
                          {
                            ctrl_byte=fileCache[offset];
                            offset++;
                            ctrl_byte+=fileCache[offset]<<8;
                            offset++;
                            // A word of 0 ends the frame; the returned offset is just past it.
                            if (ctrl_byte==0)
                              {
                                return offset;
                              }
                            // With bit 15 clear the word is a skip count of up to 32767 pixels.
                            if ((ctrl_byte & 32768) == 0)
                              {
                                pindex+=ctrl_byte;
                              }
                            else
                              {
                                ctrl_byte-=32768;
                                // Bit 14 clear: copy (word − 0x8000) bytes; set: repeat the next
                                // byte (word − 0xC000) times, so 0xC005 fills 5 pixels.
                                if ((ctrl_byte & 16384)==0)
                                  {
                                    for (i=0;i<ctrl_byte;i++)
                                      {
                                        frame[pindex+i]=fileCache[offset+i];
                                      }
                                    offset+=ctrl_byte;
                                    pindex+=ctrl_byte;
                                  }
                                else
                                  {
                                    ctrl_byte-=16384;
                                    data_byte=fileCache[offset];
                                    offset++;
                                    for (i=0;i<ctrl_byte;i++)
                                      {
                                        frame[pindex+i]=data_byte;
                                      }
                                    pindex+=ctrl_byte;
                                  }
                              } //16384
                          }
                      }
                  } //not zero
              }  //while			
	}

        /// <summary>
        /// n must be 0–255 or the array access throws.
        /// </summary>
        public Color GetPaletteEntry(int n)
        {
            return(palette[n]);
        }

        /// <summary>
        /// The index is read at y*width + x, so x and y must lie inside the frame.
        /// </summary>
        public Color GetPixel(int x, int y)
        {
            return (palette[frame[y * width + x]]);
        }

    }
}
