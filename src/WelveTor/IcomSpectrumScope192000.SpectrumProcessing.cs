/*
 * Turns each block of real-valued spectrum data from a processing callback into the spectrum shown
 * on screen. It passes a fixed value to the block's Add method, chosen by panadapter type and
 * sampling rate, and keeps a copy of the block. In the handled modes it then swaps the two halves
 * of that copy, either straight into outputBuffer or into one slot of a ring of up to sixteen
 * cached frames whose per-bin mean is written to outputBuffer. The shared fields cachePointer and
 * averageBuffersFull carry the ring state from one frame to the next, and outputSamples is called
 * only after outputBuffer is fully written. After every frame, whatever the mode, the waterfall
 * zoom is reapplied and, when the flag is set, a UDP send is made with the copied frame's length.
 */
namespace WelveTor
{
    #region

    using System;
    using System.Drawing;
    using System.Linq;
    using System.Net.Sockets;
    using System.Windows.Forms;

    using ColorSlider;

    using Mitov;

    using Mitov.AudioLab;
    using Mitov.PlotLab;
    using Mitov.SignalLab;

    using Newtonsoft.Json;

    using ZeroMQ;

    using Color = System.Drawing.Color;
    using Image = System.Drawing.Image;
    using Point = System.Drawing.Point;
    using Size = System.Drawing.Size;
    using Timer = System.Windows.Forms.Timer;

    #endregion

    public partial class IcomSpectrumScope192000 : Form
    {
        /// <summary>
        /// Compared with the ordinal, case-sensitive == operator against "SDRPlay" in
        /// genericReal1_ProcessData. Any other value, null included, takes the non-SDRPlay branch.
        /// </summary>
        public string type_of_panadapter;

        /// <summary>
        /// Number of frames averaged into each displayed spectrum. The handler acts on 1, 2, 4, 8
        /// and 16. The value 3 is matched but does nothing. Any other value matches no case, so
        /// that frame produces no samples, although the zoom and UDP steps still run.
        /// </summary>
        private int spectrumAveragingValue;

        /// <summary>
        /// Waterfall view whose visible range is reset by ZoomTo at the end of every frame this
        /// handler processes.
        /// </summary>
        private Waterfall waterfall1;

        /// <summary>
        /// Compared by exact double equality against 192000 and 1920000. A rate that differs from
        /// these in any digit gets no rb.Add call at all.
        /// </summary>
        public double samplingRate { get; set; }

        /// <summary>
        /// Copy of the latest input frame taken with rb.ToArray() and never half-swapped itself.
        /// Every swap loop reads from it, and its Length is the value the UDP step sends.
        /// </summary>
        public double[] temporaryBuffer;
        /// <summary>
        /// Buffer that is filled before each outputSamples call. In mode 1 it holds the
        /// half-swapped frame. In the other modes it holds the per-bin mean of the cached slots.
        /// Indices up to fftOrder - 1 are written, so it must be at least fftOrder long.
        /// </summary>
        public double[] outputBuffer;

        /// <summary>
        /// 1-based number of the cached slot the next frame is written into. A mode of N slots
        /// handles the values 1 to N and wraps from N back to 1. The same field serves every
        /// averaging mode.
        /// </summary>
        private int cachePointer;

        /// <summary>
        /// Becomes true when the last slot of the current ring is written. Before that, only the
        /// frame that fills the last slot produces output; after that, every frame does. Like
        /// cachePointer, one flag is shared by all averaging modes, and nothing in this handler
        /// sets it back to false.
        /// </summary>
        private bool averageBuffersFull;

        /// <summary>
        /// Ring slots that hold half-swapped frames. Mode N uses cachedBuffer1 through
        /// cachedBufferN, so mode 2 touches only the first two and mode 16 uses all sixteen. Each
        /// slot in use must be at least fftOrder long.
        /// </summary>
        public double[] cachedBuffer1;
        public double[] cachedBuffer2;
        public double[] cachedBuffer3;
        public double[] cachedBuffer4;
        public double[] cachedBuffer5;
        public double[] cachedBuffer6;
        public double[] cachedBuffer7;
        public double[] cachedBuffer8;
        public double[] cachedBuffer9;
        public double[] cachedBuffer10;
        public double[] cachedBuffer11;
        public double[] cachedBuffer12;
        public double[] cachedBuffer13;
        public double[] cachedBuffer14;
        public double[] cachedBuffer15;
        public double[] cachedBuffer16;

        /// <summary>
        /// Lower X limit passed to waterfall1.ZoomTo after each frame. It is read here and not
        /// assigned.
        /// </summary>
        private double currentScopeLowerX;

        /// <summary>
        /// Upper counterpart of currentScopeLowerX, read in the same ZoomTo call.
        /// </summary>
        private double currentScopeUpperX;

        /// <summary>
        /// When true, every processed frame ends with a SendUDPPacket call. This includes frames
        /// that produce no output while an averaging ring is still filling.
        /// </summary>
        public bool enableUDPBroadcast;

        /// <summary>
        /// Element count of the most recent Args.InBuffer. InBufferSize2 holds the same count as an
        /// int, and Convert.ToInt32 throws OverflowException for a count above int.MaxValue.
        /// </summary>
        uint InBufferSize;
        int InBufferSize2;

        /// <summary>
        /// Number of bins handled per frame. temporaryBuffer must have at least this many elements,
        /// or the swap loops index past its end.
        /// </summary>
        public uint fftOrder;

        /// <summary>
        /// Split point for the half swap. The two swap loops form a full, non-overlapping exchange
        /// only when this equals fftOrder / 2. Example: with fftOrder 1024 and halfFFTOrder 512,
        /// bins 512..1023 move to 0..511 and bins 0..511 move to 512..1023.
        /// </summary>
        public uint halfFFTOrder;

        /// <summary>
        /// Runs once per incoming block. It adjusts and copies the block, routes the copy through
        /// the mode selected by spectrumAveragingValue, and then always reapplies the zoom and, if
        /// enabled, sends the UDP packet. Output happens only through the outputSamples calls
        /// inside the mode cases.
        /// </summary>
        private void genericReal1_ProcessData(object Sender, ProcessRealNotifyArgs Args)
        {
            // Both size fields are refreshed on every call, and InBufferSize2 sizes the RealBuffer
            // created below.
            InBufferSize = Args.InBuffer.GetSize();
            InBufferSize2 = Convert.ToInt32(InBufferSize);
            RealBuffer rb = new RealBuffer(InBufferSize2);
            // rb is rebound to the incoming buffer, so the Add and ToArray calls below work from
            // the callback's data and not from the buffer created on the line above.
            rb = Args.InBuffer;

            // The rb.Add argument is chosen here. SDRPlay at 192000 gets 4, and SDRPlay at any
            // other rate gets no call. Any other type gets 22 at 192000, 18 at 1920000, and no
            // call at any other rate.
            if (type_of_panadapter == "SDRPlay")
            {
                if (samplingRate == 192000)
                {
                    rb.Add(4);
                }
            }
            else
            {
                if (samplingRate == 192000)
                {
                    rb.Add(22);
                }
                else
                {
                    if (samplingRate == 1920000)
                    {
                        rb.Add(18);
                    }
                }
            }
            
            // The copy is taken after the Add call, so it includes that call's effect. Every later
            // step reads temporaryBuffer and not rb.
            temporaryBuffer = rb.ToArray();

            // Each frame is handled by at most one case. A value with no case skips storage and
            // output, but the steps after the switch still run.
            switch (spectrumAveragingValue)
            {
                // Mode 1 does no averaging: the frame is half-swapped straight into outputBuffer
                // and output at once, without touching cachePointer or the cached slots.
                case 1:
                    // The first loop fills the lower half of outputBuffer from the upper half of
                    // the frame. With halfFFTOrder 4 and fftOrder 8, temporaryBuffer[4..7] goes to
                    // outputBuffer[0..3].
                    for (uint u = halfFFTOrder; u < fftOrder; u++)
                    {
                        this.outputBuffer[Convert.ToInt32(u - halfFFTOrder)] = temporaryBuffer[u];
                    }
                    // The second loop uses the same index range to fill the upper half from the
                    // lower half. For u = 4..7 it writes outputBuffer[4..7] from
                    // temporaryBuffer[0..3]. The two loops write separate targets, so their order
                    // does not matter.
                    for (uint u = halfFFTOrder; u < fftOrder; u++)
                    {
                        this.outputBuffer[Convert.ToInt32(u)] = temporaryBuffer[u - halfFFTOrder];
                    }

                    // Both halves of outputBuffer are written by this point, so outputSamples sees
                    // a complete frame.
                    this.outputSamples();
                    break;

                // Mode 2 keeps a two-slot ring. Each frame overwrites the slot written two frames
                // earlier, and once both slots hold data, every frame outputs their per-bin mean.
                case 2:
                    // Only pointer values 1 and 2 are handled. Any other value, such as 5 left
                    // over from a larger mode, matches neither case, so the frame is stored
                    // nowhere and cachePointer stays as it is.
                    switch (cachePointer)
                    {
                        case 1:
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                // Same half swap as in mode 1, but into cachedBuffer1 instead of
                                // outputBuffer.
                                this.cachedBuffer1[Convert.ToInt32(u - halfFFTOrder)] = temporaryBuffer[u];
                            }
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer1[Convert.ToInt32(u)] = temporaryBuffer[u - halfFFTOrder];
                            }

                            // The pointer advances before the full check, so the next frame goes
                            // to slot 2 whether or not this frame produces output.
                            cachePointer = 2;

                            // On the first lap, slot 2 has not been written yet, so no mean is
                            // produced. Output starts once slot 2 has been filled.
                            if (averageBuffersFull)
                            {
                                for (int u = 0; u < fftOrder; u++)
                                {
                                    // Per-bin mean of the two slots. For example, bin values 10
                                    // and 20 give (10 + 20) / 2 = 15.
                                    outputBuffer[u] = (cachedBuffer1[u] + cachedBuffer2[u]) / 2;
                                }

                                this.outputSamples();
                            }
                            break;

                        case 2:
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer2[Convert.ToInt32(u - halfFFTOrder)] = temporaryBuffer[u];
                            }
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer2[Convert.ToInt32(u)] = temporaryBuffer[u - halfFFTOrder];
                            }

                            // Slot 2 is the last in this ring, so the mean is computed without
                            // checking averageBuffersFull. On the first lap, this is the first
                            // frame to produce output.
                            for (int u = 0; u < fftOrder; u++)
                            {
                                outputBuffer[u] = (cachedBuffer1[u] + cachedBuffer2[u]) / 2;
                            }

                            // Wrap back to slot 1. Setting the flag below means every later frame,
                            // in either slot, produces output.
                            cachePointer = 1;
                            averageBuffersFull = true;
                            
                            this.outputSamples();

                            break;
                    }

                    break;

                // Mode 4 uses the same ring scheme with four slots. The first output comes on the
                // fourth frame, and after that every frame outputs the mean of the latest four.
                case 4:
                    // Slot k stores the frame in cachedBuffer k and moves the pointer to k + 1,
                    // except that slot 4 wraps to 1.
                    switch (cachePointer)
                    {
                        case 1:
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer1[Convert.ToInt32(u - halfFFTOrder)] = temporaryBuffer[u];
                            }
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer1[Convert.ToInt32(u)] = temporaryBuffer[u - halfFFTOrder];
                            }

                            cachePointer = 2;

                            // Until slot 4 has been written once, the later slots do not yet hold
                            // frames from this ring, so the mean is held back.
                            if (averageBuffersFull)
                            {
                                for (int u = 0; u < fftOrder; u++)
                                {
                                    // Four-way per-bin mean. For example, values 4, 8, 12 and 16
                                    // give 40 / 4 = 10.
                                    outputBuffer[u] = (cachedBuffer1[u] + cachedBuffer2[u] + cachedBuffer3[u] + cachedBuffer4[u]) / 4;
                                }

                                this.outputSamples();
                            }
                            break;

                        case 2:
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer2[Convert.ToInt32(u - halfFFTOrder)] = temporaryBuffer[u];
                            }
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer2[Convert.ToInt32(u)] = temporaryBuffer[u - halfFFTOrder];
                            }

                            // Slot 2 sends the next frame to slot 3. Output depends on the flag,
                            // as it does for slot 1.
                            cachePointer = 3;

                            if (averageBuffersFull)
                            {
                                for (int u = 0; u < fftOrder; u++)
                                {
                                    outputBuffer[u] = (cachedBuffer1[u] + cachedBuffer2[u] + cachedBuffer3[u] + cachedBuffer4[u]) / 4;
                                }

                                this.outputSamples();
                            }
                            break;

                        case 3:
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer3[Convert.ToInt32(u - halfFFTOrder)] = temporaryBuffer[u];
                            }
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer3[Convert.ToInt32(u)] = temporaryBuffer[u - halfFFTOrder];
                            }

                            // Slot 3 hands on to slot 4, which is the only slot in this mode that
                            // wraps the pointer.
                            cachePointer = 4;

                            if (averageBuffersFull)
                            {
                                for (int u = 0; u < fftOrder; u++)
                                {
                                    outputBuffer[u] = (cachedBuffer1[u] + cachedBuffer2[u] + cachedBuffer3[u] + cachedBuffer4[u]) / 4;
                                }

                                this.outputSamples();
                            }
                            break;

                        case 4:
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer4[Convert.ToInt32(u - halfFFTOrder)] = temporaryBuffer[u];
                            }
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer4[Convert.ToInt32(u)] = temporaryBuffer[u - halfFFTOrder];
                            }


                            // Slot 4 closes the lap, so the mean is computed unconditionally. The
                            // pointer then wraps to 1 and the flag is set.
                            for (int u = 0; u < fftOrder; u++)
                            {
                                outputBuffer[u] = (cachedBuffer1[u] + cachedBuffer2[u] + cachedBuffer3[u] + cachedBuffer4[u]) / 4;
                            }

                            cachePointer = 1;
                            averageBuffersFull = true;

                            this.outputSamples();

                            break;
                    }

                    break;

                // Mode 8 keeps an eight-slot ring. The first output comes on the eighth frame, and
                // each later frame replaces the oldest slot, giving a moving mean of the last
                // eight frames.
                case 8:
                    switch (cachePointer)
                    {
                        case 1:
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer1[Convert.ToInt32(u - halfFFTOrder)] = temporaryBuffer[u];
                            }
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer1[Convert.ToInt32(u)] = temporaryBuffer[u - halfFFTOrder];
                            }

                            // Slots 1 to 7 only advance the pointer by one. Whether they produce
                            // output depends on averageBuffersFull.
                            cachePointer = 2;

                            if (averageBuffersFull)
                            {
                                for (int u = 0; u < fftOrder; u++)
                                {
                                    // Eight-way per-bin mean. A bin at 8 in every slot stays at 8,
                                    // while a single 64 among seven zeros averages to 8.
                                    outputBuffer[u] = (cachedBuffer1[u] + cachedBuffer2[u] + cachedBuffer3[u] + cachedBuffer4[u] +
                                            cachedBuffer5[u] + cachedBuffer6[u] + cachedBuffer7[u] + cachedBuffer8[u]) / 8;
                                }

                                this.outputSamples();
                            }
                            break;

                        case 2:
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer2[Convert.ToInt32(u - halfFFTOrder)] = temporaryBuffer[u];
                            }
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer2[Convert.ToInt32(u)] = temporaryBuffer[u - halfFFTOrder];
                            }

                            // Slot 2 continues the lap toward slot 8, which is the only slot here
                            // that wraps.
                            cachePointer = 3;

                            if (averageBuffersFull)
                            {
                                for (int u = 0; u < fftOrder; u++)
                                {
                                    outputBuffer[u] = (cachedBuffer1[u] + cachedBuffer2[u] + cachedBuffer3[u] + cachedBuffer4[u] +
                                            cachedBuffer5[u] + cachedBuffer6[u] + cachedBuffer7[u] + cachedBuffer8[u]) / 8;
                                }

                                this.outputSamples();
                            }
                            break;

                        case 3:
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer3[Convert.ToInt32(u - halfFFTOrder)] = temporaryBuffer[u];
                            }
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer3[Convert.ToInt32(u)] = temporaryBuffer[u - halfFFTOrder];
                            }

                            cachePointer = 4;

                            if (averageBuffersFull)
                            {
                                for (int u = 0; u < fftOrder; u++)
                                {
                                    outputBuffer[u] = (cachedBuffer1[u] + cachedBuffer2[u] + cachedBuffer3[u] + cachedBuffer4[u] +
                                            cachedBuffer5[u] + cachedBuffer6[u] + cachedBuffer7[u] + cachedBuffer8[u]) / 8;
                                }

                                this.outputSamples();
                            }
                            break;

                        case 4:
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer4[Convert.ToInt32(u - halfFFTOrder)] = temporaryBuffer[u];
                            }
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer4[Convert.ToInt32(u)] = temporaryBuffer[u - halfFFTOrder];
                            }

                            // Slot 4 goes on to slot 5 in this mode, whereas in mode 4 the same
                            // slot wraps to 1.
                            cachePointer = 5;

                            if (averageBuffersFull)
                            {
                                for (int u = 0; u < fftOrder; u++)
                                {
                                    outputBuffer[u] = (cachedBuffer1[u] + cachedBuffer2[u] + cachedBuffer3[u] + cachedBuffer4[u] +
                                            cachedBuffer5[u] + cachedBuffer6[u] + cachedBuffer7[u] + cachedBuffer8[u]) / 8;
                                }

                                this.outputSamples();
                            }
                            break;

                        case 5:
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer5[Convert.ToInt32(u - halfFFTOrder)] = temporaryBuffer[u];
                            }
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer5[Convert.ToInt32(u)] = temporaryBuffer[u - halfFFTOrder];
                            }

                            cachePointer = 6;

                            if (averageBuffersFull)
                            {
                                for (int u = 0; u < fftOrder; u++)
                                {
                                    outputBuffer[u] = (cachedBuffer1[u] + cachedBuffer2[u] + cachedBuffer3[u] + cachedBuffer4[u] +
                                            cachedBuffer5[u] + cachedBuffer6[u] + cachedBuffer7[u] + cachedBuffer8[u]) / 8;
                                }

                                this.outputSamples();
                            }
                            break;

                        case 6:
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer6[Convert.ToInt32(u - halfFFTOrder)] = temporaryBuffer[u];
                            }
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer6[Convert.ToInt32(u)] = temporaryBuffer[u - halfFFTOrder];
                            }

                            cachePointer = 7;

                            if (averageBuffersFull)
                            {
                                for (int u = 0; u < fftOrder; u++)
                                {
                                    outputBuffer[u] = (cachedBuffer1[u] + cachedBuffer2[u] + cachedBuffer3[u] + cachedBuffer4[u] +
                                            cachedBuffer5[u] + cachedBuffer6[u] + cachedBuffer7[u] + cachedBuffer8[u]) / 8;
                                }

                                this.outputSamples();
                            }
                            break;

                        case 7:
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer7[Convert.ToInt32(u - halfFFTOrder)] = temporaryBuffer[u];
                            }
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer7[Convert.ToInt32(u)] = temporaryBuffer[u - halfFFTOrder];
                            }

                            // The next frame fills slot 8, the last one, which produces output
                            // even before the ring is marked full.
                            cachePointer = 8;

                            if (averageBuffersFull)
                            {
                                for (int u = 0; u < fftOrder; u++)
                                {
                                    outputBuffer[u] = (cachedBuffer1[u] + cachedBuffer2[u] + cachedBuffer3[u] + cachedBuffer4[u] +
                                            cachedBuffer5[u] + cachedBuffer6[u] + cachedBuffer7[u] + cachedBuffer8[u]) / 8;
                                }

                                this.outputSamples();
                            }
                            break;

                        case 8:
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer8[Convert.ToInt32(u - halfFFTOrder)] = temporaryBuffer[u];
                            }
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer8[Convert.ToInt32(u)] = temporaryBuffer[u - halfFFTOrder];
                            }

                            // Last slot: the mean is computed without the full check, and the
                            // lines below restart the ring at slot 1 and mark it full.
                            for (int u = 0; u < fftOrder; u++)
                            {
                                outputBuffer[u] = (cachedBuffer1[u] + cachedBuffer2[u] + cachedBuffer3[u] + cachedBuffer4[u] +
                                        cachedBuffer5[u] + cachedBuffer6[u] + cachedBuffer7[u] + cachedBuffer8[u]) / 8;
                            }

                            cachePointer = 1;
                            averageBuffersFull = true;

                            this.outputSamples();

                            break;
                    }

                    break;

                // Mode 16 uses all sixteen cached buffers. The first output comes on the sixteenth
                // frame, and every later frame outputs a moving mean of the latest sixteen.
                case 16:
                    switch (cachePointer)
                    {
                        case 1:
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer1[Convert.ToInt32(u - halfFFTOrder)] = temporaryBuffer[u];
                            }
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer1[Convert.ToInt32(u)] = temporaryBuffer[u - halfFFTOrder];
                            }

                            // As in the smaller modes, the pointer advances before output is
                            // decided, so slots fill in strict order 1, 2, 3 and so on.
                            cachePointer = 2;

                            if (averageBuffersFull)
                            {
                                for (int u = 0; u < fftOrder; u++)
                                {
                                    // Sum of all sixteen slots divided by 16. A bin at 32 in one
                                    // slot and 0 in the other fifteen averages to 2.
                                    outputBuffer[u] = (cachedBuffer1[u] + cachedBuffer2[u] + cachedBuffer3[u] + cachedBuffer4[u] +
                                            cachedBuffer5[u] + cachedBuffer6[u] + cachedBuffer7[u] + cachedBuffer8[u] +
                                            cachedBuffer9[u] + cachedBuffer10[u] + cachedBuffer11[u] + cachedBuffer12[u] +
                                            cachedBuffer13[u] + cachedBuffer14[u] + cachedBuffer15[u] + cachedBuffer16[u]) / 16;
                                }

                                this.outputSamples();
                            }
                            break;

                        case 2:
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer2[Convert.ToInt32(u - halfFFTOrder)] = temporaryBuffer[u];
                            }
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer2[Convert.ToInt32(u)] = temporaryBuffer[u - halfFFTOrder];
                            }

                            cachePointer = 3;

                            // Until slot 16 has been written once, this check keeps a partly
                            // filled ring from being averaged and output.
                            if (averageBuffersFull)
                            {
                                for (int u = 0; u < fftOrder; u++)
                                {
                                    outputBuffer[u] = (cachedBuffer1[u] + cachedBuffer2[u] + cachedBuffer3[u] + cachedBuffer4[u] +
                                            cachedBuffer5[u] + cachedBuffer6[u] + cachedBuffer7[u] + cachedBuffer8[u] +
                                            cachedBuffer9[u] + cachedBuffer10[u] + cachedBuffer11[u] + cachedBuffer12[u] +
                                            cachedBuffer13[u] + cachedBuffer14[u] + cachedBuffer15[u] + cachedBuffer16[u]) / 16;
                                }

                                this.outputSamples();
                            }
                            break;

                        case 3:
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer3[Convert.ToInt32(u - halfFFTOrder)] = temporaryBuffer[u];
                            }
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer3[Convert.ToInt32(u)] = temporaryBuffer[u - halfFFTOrder];
                            }

                            cachePointer = 4;

                            if (averageBuffersFull)
                            {
                                for (int u = 0; u < fftOrder; u++)
                                {
                                    outputBuffer[u] = (cachedBuffer1[u] + cachedBuffer2[u] + cachedBuffer3[u] + cachedBuffer4[u] +
                                            cachedBuffer5[u] + cachedBuffer6[u] + cachedBuffer7[u] + cachedBuffer8[u] +
                                            cachedBuffer9[u] + cachedBuffer10[u] + cachedBuffer11[u] + cachedBuffer12[u] +
                                            cachedBuffer13[u] + cachedBuffer14[u] + cachedBuffer15[u] + cachedBuffer16[u]) / 16;
                                }

                                this.outputSamples();
                            }
                            break;

                        case 4:
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer4[Convert.ToInt32(u - halfFFTOrder)] = temporaryBuffer[u];
                            }
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer4[Convert.ToInt32(u)] = temporaryBuffer[u - halfFFTOrder];
                            }

                            cachePointer = 5;

                            if (averageBuffersFull)
                            {
                                for (int u = 0; u < fftOrder; u++)
                                {
                                    outputBuffer[u] = (cachedBuffer1[u] + cachedBuffer2[u] + cachedBuffer3[u] + cachedBuffer4[u] +
                                            cachedBuffer5[u] + cachedBuffer6[u] + cachedBuffer7[u] + cachedBuffer8[u] +
                                            cachedBuffer9[u] + cachedBuffer10[u] + cachedBuffer11[u] + cachedBuffer12[u] +
                                            cachedBuffer13[u] + cachedBuffer14[u] + cachedBuffer15[u] + cachedBuffer16[u]) / 16;
                                }

                                this.outputSamples();
                            }
                            break;

                        case 5:
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer5[Convert.ToInt32(u - halfFFTOrder)] = temporaryBuffer[u];
                            }
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer5[Convert.ToInt32(u)] = temporaryBuffer[u - halfFFTOrder];
                            }

                            cachePointer = 6;

                            if (averageBuffersFull)
                            {
                                for (int u = 0; u < fftOrder; u++)
                                {
                                    outputBuffer[u] = (cachedBuffer1[u] + cachedBuffer2[u] + cachedBuffer3[u] + cachedBuffer4[u] +
                                            cachedBuffer5[u] + cachedBuffer6[u] + cachedBuffer7[u] + cachedBuffer8[u] +
                                            cachedBuffer9[u] + cachedBuffer10[u] + cachedBuffer11[u] + cachedBuffer12[u] +
                                            cachedBuffer13[u] + cachedBuffer14[u] + cachedBuffer15[u] + cachedBuffer16[u]) / 16;
                                }

                                this.outputSamples();
                            }
                            break;

                        case 6:
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer6[Convert.ToInt32(u - halfFFTOrder)] = temporaryBuffer[u];
                            }
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer6[Convert.ToInt32(u)] = temporaryBuffer[u - halfFFTOrder];
                            }

                            cachePointer = 7;

                            if (averageBuffersFull)
                            {
                                for (int u = 0; u < fftOrder; u++)
                                {
                                    outputBuffer[u] = (cachedBuffer1[u] + cachedBuffer2[u] + cachedBuffer3[u] + cachedBuffer4[u] +
                                            cachedBuffer5[u] + cachedBuffer6[u] + cachedBuffer7[u] + cachedBuffer8[u] +
                                            cachedBuffer9[u] + cachedBuffer10[u] + cachedBuffer11[u] + cachedBuffer12[u] +
                                            cachedBuffer13[u] + cachedBuffer14[u] + cachedBuffer15[u] + cachedBuffer16[u]) / 16;
                                }

                                this.outputSamples();
                            }
                            break;

                        case 7:
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer7[Convert.ToInt32(u - halfFFTOrder)] = temporaryBuffer[u];
                            }
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer7[Convert.ToInt32(u)] = temporaryBuffer[u - halfFFTOrder];
                            }

                            cachePointer = 8;

                            if (averageBuffersFull)
                            {
                                for (int u = 0; u < fftOrder; u++)
                                {
                                    outputBuffer[u] = (cachedBuffer1[u] + cachedBuffer2[u] + cachedBuffer3[u] + cachedBuffer4[u] +
                                            cachedBuffer5[u] + cachedBuffer6[u] + cachedBuffer7[u] + cachedBuffer8[u] +
                                            cachedBuffer9[u] + cachedBuffer10[u] + cachedBuffer11[u] + cachedBuffer12[u] +
                                            cachedBuffer13[u] + cachedBuffer14[u] + cachedBuffer15[u] + cachedBuffer16[u]) / 16;
                                }

                                this.outputSamples();
                            }
                            break;

                        case 8:
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer8[Convert.ToInt32(u - halfFFTOrder)] = temporaryBuffer[u];
                            }
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer8[Convert.ToInt32(u)] = temporaryBuffer[u - halfFFTOrder];
                            }

                            // Slot 8 is not the last slot in this mode, so unlike mode 8 the
                            // pointer goes on to 9 instead of wrapping.
                            cachePointer = 9;

                            if (averageBuffersFull)
                            {
                                for (int u = 0; u < fftOrder; u++)
                                {
                                    outputBuffer[u] = (cachedBuffer1[u] + cachedBuffer2[u] + cachedBuffer3[u] + cachedBuffer4[u] +
                                            cachedBuffer5[u] + cachedBuffer6[u] + cachedBuffer7[u] + cachedBuffer8[u] +
                                            cachedBuffer9[u] + cachedBuffer10[u] + cachedBuffer11[u] + cachedBuffer12[u] +
                                            cachedBuffer13[u] + cachedBuffer14[u] + cachedBuffer15[u] + cachedBuffer16[u]) / 16;
                                }

                                this.outputSamples();
                            }
                            break;

                        case 9:
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer9[Convert.ToInt32(u - halfFFTOrder)] = temporaryBuffer[u];
                            }
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer9[Convert.ToInt32(u)] = temporaryBuffer[u - halfFFTOrder];
                            }

                            // Slots 9 to 15 follow the same pattern: store the frame, advance the
                            // pointer by one, and output only when the ring is full.
                            cachePointer = 10;

                            if (averageBuffersFull)
                            {
                                for (int u = 0; u < fftOrder; u++)
                                {
                                    outputBuffer[u] = (cachedBuffer1[u] + cachedBuffer2[u] + cachedBuffer3[u] + cachedBuffer4[u] +
                                            cachedBuffer5[u] + cachedBuffer6[u] + cachedBuffer7[u] + cachedBuffer8[u] +
                                            cachedBuffer9[u] + cachedBuffer10[u] + cachedBuffer11[u] + cachedBuffer12[u] +
                                            cachedBuffer13[u] + cachedBuffer14[u] + cachedBuffer15[u] + cachedBuffer16[u]) / 16;
                                }

                                this.outputSamples();
                            }
                            break;

                        case 10:
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer10[Convert.ToInt32(u - halfFFTOrder)] = temporaryBuffer[u];
                            }
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer10[Convert.ToInt32(u)] = temporaryBuffer[u - halfFFTOrder];
                            }

                            cachePointer = 11;

                            if (averageBuffersFull)
                            {
                                for (int u = 0; u < fftOrder; u++)
                                {
                                    outputBuffer[u] = (cachedBuffer1[u] + cachedBuffer2[u] + cachedBuffer3[u] + cachedBuffer4[u] +
                                            cachedBuffer5[u] + cachedBuffer6[u] + cachedBuffer7[u] + cachedBuffer8[u] +
                                            cachedBuffer9[u] + cachedBuffer10[u] + cachedBuffer11[u] + cachedBuffer12[u] +
                                            cachedBuffer13[u] + cachedBuffer14[u] + cachedBuffer15[u] + cachedBuffer16[u]) / 16;
                                }

                                this.outputSamples();
                            }
                            break;

                        case 11:
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer11[Convert.ToInt32(u - halfFFTOrder)] = temporaryBuffer[u];
                            }
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer11[Convert.ToInt32(u)] = temporaryBuffer[u - halfFFTOrder];
                            }

                            cachePointer = 12;

                            if (averageBuffersFull)
                            {
                                for (int u = 0; u < fftOrder; u++)
                                {
                                    outputBuffer[u] = (cachedBuffer1[u] + cachedBuffer2[u] + cachedBuffer3[u] + cachedBuffer4[u] +
                                            cachedBuffer5[u] + cachedBuffer6[u] + cachedBuffer7[u] + cachedBuffer8[u] +
                                            cachedBuffer9[u] + cachedBuffer10[u] + cachedBuffer11[u] + cachedBuffer12[u] +
                                            cachedBuffer13[u] + cachedBuffer14[u] + cachedBuffer15[u] + cachedBuffer16[u]) / 16;
                                }

                                this.outputSamples();
                            }
                            break;

                        case 12:
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer12[Convert.ToInt32(u - halfFFTOrder)] = temporaryBuffer[u];
                            }
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer12[Convert.ToInt32(u)] = temporaryBuffer[u - halfFFTOrder];
                            }

                            cachePointer = 13;

                            if (averageBuffersFull)
                            {
                                for (int u = 0; u < fftOrder; u++)
                                {
                                    outputBuffer[u] = (cachedBuffer1[u] + cachedBuffer2[u] + cachedBuffer3[u] + cachedBuffer4[u] +
                                            cachedBuffer5[u] + cachedBuffer6[u] + cachedBuffer7[u] + cachedBuffer8[u] +
                                            cachedBuffer9[u] + cachedBuffer10[u] + cachedBuffer11[u] + cachedBuffer12[u] +
                                            cachedBuffer13[u] + cachedBuffer14[u] + cachedBuffer15[u] + cachedBuffer16[u]) / 16;
                                }

                                this.outputSamples();
                            }
                            break;

                        case 13:
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer13[Convert.ToInt32(u - halfFFTOrder)] = temporaryBuffer[u];
                            }
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer13[Convert.ToInt32(u)] = temporaryBuffer[u - halfFFTOrder];
                            }

                            cachePointer = 14;

                            if (averageBuffersFull)
                            {
                                for (int u = 0; u < fftOrder; u++)
                                {
                                    outputBuffer[u] = (cachedBuffer1[u] + cachedBuffer2[u] + cachedBuffer3[u] + cachedBuffer4[u] +
                                            cachedBuffer5[u] + cachedBuffer6[u] + cachedBuffer7[u] + cachedBuffer8[u] +
                                            cachedBuffer9[u] + cachedBuffer10[u] + cachedBuffer11[u] + cachedBuffer12[u] +
                                            cachedBuffer13[u] + cachedBuffer14[u] + cachedBuffer15[u] + cachedBuffer16[u]) / 16;
                                }

                                this.outputSamples();
                            }
                            break;

                        case 14:
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer14[Convert.ToInt32(u - halfFFTOrder)] = temporaryBuffer[u];
                            }
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer14[Convert.ToInt32(u)] = temporaryBuffer[u - halfFFTOrder];
                            }

                            cachePointer = 15;

                            if (averageBuffersFull)
                            {
                                for (int u = 0; u < fftOrder; u++)
                                {
                                    outputBuffer[u] = (cachedBuffer1[u] + cachedBuffer2[u] + cachedBuffer3[u] + cachedBuffer4[u] +
                                            cachedBuffer5[u] + cachedBuffer6[u] + cachedBuffer7[u] + cachedBuffer8[u] +
                                            cachedBuffer9[u] + cachedBuffer10[u] + cachedBuffer11[u] + cachedBuffer12[u] +
                                            cachedBuffer13[u] + cachedBuffer14[u] + cachedBuffer15[u] + cachedBuffer16[u]) / 16;
                                }

                                this.outputSamples();
                            }
                            break;

                        case 15:
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer15[Convert.ToInt32(u - halfFFTOrder)] = temporaryBuffer[u];
                            }
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer15[Convert.ToInt32(u)] = temporaryBuffer[u - halfFFTOrder];
                            }

                            // The next frame goes to slot 16, which closes the lap.
                            cachePointer = 16;

                            if (averageBuffersFull)
                            {
                                for (int u = 0; u < fftOrder; u++)
                                {
                                    outputBuffer[u] = (cachedBuffer1[u] + cachedBuffer2[u] + cachedBuffer3[u] + cachedBuffer4[u] +
                                            cachedBuffer5[u] + cachedBuffer6[u] + cachedBuffer7[u] + cachedBuffer8[u] +
                                            cachedBuffer9[u] + cachedBuffer10[u] + cachedBuffer11[u] + cachedBuffer12[u] +
                                            cachedBuffer13[u] + cachedBuffer14[u] + cachedBuffer15[u] + cachedBuffer16[u]) / 16;
                                }

                                this.outputSamples();
                            }
                            break;

                        case 16:
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer16[Convert.ToInt32(u - halfFFTOrder)] = temporaryBuffer[u];
                            }
                            for (uint u = halfFFTOrder; u < fftOrder; u++)
                            {
                                this.cachedBuffer16[Convert.ToInt32(u)] = temporaryBuffer[u - halfFFTOrder];
                            }

                            // Slot 16 always produces output. On the first lap this happens before
                            // the flag is set below.
                            for (int u = 0; u < fftOrder; u++)
                            {
                                outputBuffer[u] = (cachedBuffer1[u] + cachedBuffer2[u] + cachedBuffer3[u] + cachedBuffer4[u] +
                                        cachedBuffer5[u] + cachedBuffer6[u] + cachedBuffer7[u] + cachedBuffer8[u] +
                                        cachedBuffer9[u] + cachedBuffer10[u] + cachedBuffer11[u] + cachedBuffer12[u] +
                                        cachedBuffer13[u] + cachedBuffer14[u] + cachedBuffer15[u] + cachedBuffer16[u]) / 16;
                            }

                            // Wrap to slot 1 and mark the ring full, so that from the next frame
                            // on every slot produces output.
                            cachePointer = 1;
                            averageBuffersFull = true;

                            this.outputSamples();

                            break;
                    }

                    break;

                // Mode 3 is matched but empty. No slot is written, cachePointer stays as it is,
                // and outputSamples is not called, although the zoom and UDP steps below still
                // run.
                case 3:


                    break;
            }

            // Runs for every frame, after all mode handling and before ZoomTo reads
            // currentScopeLowerX and currentScopeUpperX.
            getCurrentWindowSizes();

            // The zoom is reapplied on every frame, including frames that produced no output. The
            // first two arguments are always 0 and 1024.
            waterfall1.ZoomTo(0, 1024, currentScopeLowerX, currentScopeUpperX);

            // The send depends only on the flag, not on whether outputSamples ran for this frame.
            if (enableUDPBroadcast)
            {
                // Sends the length of the copied block, which is not necessarily fftOrder.
                // Convert.ToUInt16 throws OverflowException if that length exceeds 65535.
                this.SendUDPPacket(Convert.ToUInt16(temporaryBuffer.Length));
            }
        }

    }
}
