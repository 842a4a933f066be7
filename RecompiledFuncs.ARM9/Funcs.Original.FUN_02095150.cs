/*
 * Runs one Thumb routine of the ARM9 program as a block-dispatch loop. The local `block` holds the
 * address of the next basic block, and each switch case runs that block against the register file
 * in ctx and emulated memory, adding its cost to Scheduler.Cycles. The routine fills two
 * 264-byte-frame stack buffers from its two arguments, and where their key fields differ it
 * rebuilds the table entry at index*288, under the word at 35288364+20, and waits in a loop until
 * FUN_020623F4 returns nonzero. Every path then runs a fixed tail of calls on that entry and
 * returns through the saved R14. Each call sets R14, is bracketed by Push/PopActiveCall, and may
 * end the method early during an unwind. FUN_02095150_ResumePoints lets a later entry start
 * directly at one of the listed blocks.
 */
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Block addresses at which the entry can start when Recomp reports a pending resume. Every
        /// block that follows a call is in the list, for example 34165088 after the first
        /// FUN_02093820 call, as are several branch targets. Each listed address has its own case
        /// in the switch below. An address added here without a matching case would fall to the
        /// default arm and leave the method at once.
        /// </summary>
        private static readonly uint[] FUN_02095150_ResumePoints =
        {
            34165088, 34165110, 34165120, 34165132, 34165146, 34165148, 34165168, 34165180,
            34165182, 34165192, 34165216, 34165220, 34165224, 34165228, 34165256, 34165272,
            34165278, 34165286, 34165288, 34165356, 34165398, 34165410, 34165412, 34165440,
            34165442, 34165460, 34165462, 34165480, 34165482, 34165522, 34165524, 34165542,
            34165544, 34165570, 34165580, 34165590, 34165608, 34165626, 34165634, 34165656,
        };

        /// <summary>
        /// Takes all input and output through ctx. On entry R0 and R1 are the arguments and R14 is
        /// the return address. On return R3–R7 are restored from the stack, and R0–R2 hold whatever
        /// FUN_020C4B80 left.
        /// </summary>
        public static void FUN_02095150(LibRecomp.RecompContext ctx)
        {
            // Entry bookkeeping comes before anything reads or changes ctx, so it is noted even
            // when the start is redirected to a resume point.
            Recomp.NoteEntry(34165072);
            // Captured before any block overwrites R14. Bit 0, the Thumb marker, is cleared so the
            // value compares as a plain address with the one popped in the epilogue.
            var return_address = ctx.R14 & ~1u;
            // The default start is the routine's first block. The resume scan below may replace
            // it.
            uint block = 34165072;
            if (Recomp.HasPendingResume)
            {
                // The array is scanned in order and the scan stops at the first address
                // TakePendingResume accepts, so later points are not offered once one matches.
                foreach (var resumePoint in FUN_02095150_ResumePoints)
                {
                    if (Recomp.TakePendingResume(resumePoint))
                    {
                        block = resumePoint;
                        break;
                    }
                }
            }

            // Each case ends by assigning `block` and using continue. The loop leaves only through
            // the epilogue's return, an early return after a call, or the default arm.
            while (true)
            {
                switch (block)
                {
                    case 34165072:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165056, 8, true);
                        // Events are checked only here and at 34165272. Every other block only
                        // adds cycles, so an event that falls due mid-routine waits for one of
                        // these two points in this method.
                        Recomp.NoteBlock(ctx, 34165072);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34165072);
                        // Push of R3–R7 and R14 as six words stored upward from SP-24, so saved
                        // R14 lands at SP-4. Example: SP 4096 gives stores at 4072 through 4092.
                        // The epilogue reads them back from the same offsets.
                        var temp_r13 = ctx.R13;
                        var temp_r13_1 = temp_r13 - 24;
                        Memory.Write32(temp_r13_1, ctx.R3);
                        Memory.Write32(temp_r13_1 + 4, ctx.R4);
                        Memory.Write32(temp_r13_1 + 8, ctx.R5);
                        Memory.Write32(temp_r13_1 + 12, ctx.R6);
                        Memory.Write32(temp_r13_1 + 16, ctx.R7);
                        Memory.Write32(temp_r13_1 + 20, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13_1, 6, true);
                        ctx.R13 = temp_r13 - 24;
                        // Reserves 264 bytes of locals, so SP is 288 below the caller's. Every
                        // sp+N offset below refers to this lowered SP: buffers at sp+40 and
                        // sp+152, a six-halfword record at sp+28, and outgoing stack arguments at
                        // sp+0 through sp+24.
                        ctx.R13 = ctx.R13 - 264; // ref.subu(ref.r13, 264, false, false)
                        // R4 keeps the first argument and R7 the second across the next calls.
                        // This routine saves and restores both registers itself, and later blocks
                        // read them after calls return.
                        ctx.R4 = ctx.R0;
                        ctx.R7 = ctx.R1;
                        // First FUN_02093820 call: R0 = sp+152 as the buffer to fill, R1 = the
                        // first argument.
                        ctx.R0 = ctx.R13 + 152; // ref.addu(ref.r13, 152, false, false)
                        // Move with flags, written as an add of 0. C and V always come out false,
                        // N and Z follow R4, and only R1 receives the value.
                        var u32_0 = ctx.R4;
                        var u32_1 = 0u;
                        var u32_2 = u32_0 + u32_1;
                        ctx.N = ((int)u32_2) < 0;
                        ctx.Z = u32_2 == 0;
                        ctx.C = u32_2 < u32_0; // Carry
                        ctx.V = ((int)((u32_0 ^ u32_2) & (u32_1 ^ u32_2))) < 0; // Overflow
                        ctx.R1 = u32_2; // ref.move(ref.r1, ref.temp)
                        Scheduler.Cycles += CPUTiming.JumpCycles(34158624, true);
                        // Return marker for the call: the next block's address with bit 0 set, so
                        // 34165088 becomes 34165089.
                        ctx.R14 = 34165089;
                        Recomp.PushActiveCall(34165088);
                        FUN_02093820(ctx);
                        Recomp.PopActiveCall();
                        // When an unwind is in progress and TryResumeAt does not claim this block,
                        // the method returns at once. The epilogue does not run, so SP stays 288
                        // below the caller's and R3–R7 are not restored.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34165088)) return;
                        block = 34165088;
                        continue;
                    }
                    case 34165088:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165088, 11, true);
                        // 18<<4 is 288, so R5 becomes second argument * 288. Example: index 3
                        // gives 864. R5 keeps this entry offset for the whole routine, and the
                        // multiply wraps modulo 2^32.
                        ctx.R0 = 18; // ref.move(ref.r0, 18)
                        ctx.R0 <<= 4; // ref.lsl(ref.r0, 4, true, im: true) ; ref.r0 = ref.temp
                        ctx.R5 = ctx.R7; // ref.move(ref.r5, ref.r7)
                        var u32_3 = ctx.R0 * ctx.R5;
                        ctx.R5 = u32_3; // ref.move(ref.r5, ref.r0)
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34165660);
                        // Entry address = word at 35288364+20 plus R5. Later blocks reload the
                        // base word and add R5 again rather than keep the sum, so a base that
                        // changes during a call is picked up.
                        ctx.R0 = 35288364;
                        ctx.R0 = Loads.Word(ctx.R0 + 20);
                        ctx.R0 = ctx.R0 + ctx.R5; // ref.lda(ref.r0, ctx.r5, 0)
                        // The halfword at entry+120 becomes the argument to FUN_02087918. The add
                        // of 120 again leaves C and V false.
                        var u32_4 = ctx.R0;
                        var u32_5 = 120u;
                        var u32_6 = u32_4 + u32_5;
                        ctx.N = ((int)u32_6) < 0;
                        ctx.Z = u32_6 == 0;
                        ctx.C = u32_6 < u32_4; // Carry
                        ctx.V = ((int)((u32_4 ^ u32_6) & (u32_5 ^ u32_6))) < 0; // Overflow
                        ctx.R0 = u32_6; // ref.move(ref.r0, ref.temp)
                        ctx.R0 = Loads.Halfword(ctx.R0); // ctx.r0 = MemoryRead((ctx.r0 + 0), MemoryAccessType.u16);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34109720, true);
                        ctx.R14 = 34165111;
                        Recomp.PushActiveCall(34165110);
                        FUN_02087918(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34165110)) return;
                        block = 34165110;
                        continue;
                    }
                    case 34165110:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165088, 5, true);
                        // Second FUN_02093820 call fills the buffer at sp+40, with FUN_02087918's
                        // result as its source argument. R6 keeps sp+40 as the pointer to that
                        // buffer.
                        ctx.R6 = ctx.R13 + 40; // ref.addu(ref.r13, 40, false, false)
                        ctx.R1 = ctx.R0; // ref.move(ref.r1, ref.r0)
                        var u32_7 = ctx.R6;
                        var u32_8 = 0u;
                        var u32_9 = u32_7 + u32_8;
                        ctx.N = ((int)u32_9) < 0;
                        ctx.Z = u32_9 == 0;
                        ctx.C = u32_9 < u32_7; // Carry
                        ctx.V = ((int)((u32_7 ^ u32_9) & (u32_8 ^ u32_9))) < 0; // Overflow
                        ctx.R0 = u32_9; // ref.move(ref.r0, ref.temp)
                        Scheduler.Cycles += CPUTiming.JumpCycles(34158624, true);
                        ctx.R14 = 34165121;
                        Recomp.PushActiveCall(34165120);
                        FUN_02093820(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34165120)) return;
                        block = 34165120;
                        continue;
                    }
                    case 34165120:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165120, 5, true);
                        ctx.R0 = 1; // ref.move(ref.r0, 1)
                        // ~1 is 4294967294, -2 as signed. The word at sp+148 sits 108 bytes into
                        // the sp+40 buffer. When it equals -2, R6 is set to 0, so later reads
                        // through R6 use base 0 instead of sp+40. R1 keeps this word for 34165148.
                        ctx.R1 = Loads.Word(ctx.R13 + 148); // ctx.r1 = MemoryRead((ctx.r13 + 148), MemoryAccessType.u32);
                        ctx.R0 = ~ctx.R0; // ref.mvn(ref.r0, ref.r0, true)
                        var temp_r1 = ctx.R1 - ctx.R0;
                        ctx.Z = temp_r1 == 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34165132, true);
                            block = 34165132;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165120, 1, true);
                        ctx.R6 = 0; // ref.move(ref.r6, 0)
                        block = 34165132;
                        continue;
                    }
                    case 34165132:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165120, 5, true);
                        ctx.R0 = 1; // ref.move(ref.r0, 1)
                        // Same test for the sp+152 buffer, whose word 108 bytes in is at sp+260. A
                        // value of -2 leaves R0 = 0; any other value goes through 34165146 and
                        // gives R0 = sp+152. R2 keeps the word for 34165168.
                        ctx.R2 = Loads.Word(ctx.R13 + 260); // ctx.r2 = MemoryRead((ctx.r13 + 260), MemoryAccessType.u32);
                        ctx.R0 = ~ctx.R0; // ref.mvn(ref.r0, ref.r0, true)
                        var temp_r2 = ctx.R2 - ctx.R0;
                        ctx.Z = temp_r2 == 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34165146, true);
                            block = 34165146;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165120, 2, true);
                        ctx.R0 = 0; // ref.move(ref.r0, 0)
                        Scheduler.Cycles += CPUTiming.JumpCycles(34165148, true);
                        block = 34165148;
                        continue;
                    }
                    case 34165146:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165120, 1, true);
                        ctx.R0 = ctx.R13 + 152; // ref.addu(ref.r13, 152, false, false)
                        block = 34165148;
                        continue;
                    }
                    case 34165148:
                    {
                        // Compares the halfwords at offset 2 of the two selected buffers. Any
                        // difference goes straight to the entry update at 34165192.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165120, 2, true) + CPUTiming.FetchCycles(34165152, 2, true);
                        ctx.R0 = Loads.Halfword(ctx.R0 + 2);// ctx.r0 = MemoryRead((ctx.r0 + 2), MemoryAccessType.u16);
                        ctx.R3 = Loads.Halfword(ctx.R6 + 2);// ctx.r3 = MemoryRead((ctx.r6 + 2), MemoryAccessType.u16);
                        var u32_13 = ctx.R0;
                        var u32_14 = ctx.R3;
                        var u32_15 = u32_13 - u32_14;
                        ctx.Z = u32_15 == 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34165192, true);
                            block = 34165192;
                            continue;
                        }
                        // Halfwords matched. The sp+40 pointer is rebuilt into R3, because R3 is
                        // the base for the byte compare in 34165182: it stays 0 when the sp+148
                        // word, still in R1, equals -2, and otherwise becomes sp+40.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165152, 5, true);
                        ctx.R0 = 1; // ref.move(ref.r0, 1)
                        ctx.R0 = ~ctx.R0; // ref.mvn(ref.r0, ref.r0, true)
                        ctx.R3 = 0; // ref.move(ref.r3, 0)
                        var u32_14_1 = ctx.R1;
                        var u32_15_1 = u32_14_1 - ctx.R0;
                        ctx.Z = u32_15_1 == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34165168, true);
                            block = 34165168;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165152, 1, true);
                        ctx.R3 = ctx.R13 + 40; // ref.addu(ref.r13, 40, false, false)
                        block = 34165168;
                        continue;
                    }
                    case 34165168:
                    {
                        // Rebuilds the sp+152 pointer into R0 from the sp+260 word still in R2,
                        // because R0 was overwritten by the halfword load in 34165148.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165152, 4, true);
                        ctx.R0 = 1; // ref.move(ref.r0, 1)
                        ctx.R0 = ~ctx.R0; // ref.mvn(ref.r0, ref.r0, true)
                        var u32_17 = ctx.R2;
                        var u32_18 = ctx.R0;
                        var u32_19 = u32_17 - u32_18;
                        ctx.Z = u32_19 == 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34165180, true);
                            block = 34165180;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165152, 2, true);
                        ctx.R0 = 0; // ref.move(ref.r0, 0)
                        Scheduler.Cycles += CPUTiming.JumpCycles(34165182, true);
                        block = 34165182;
                        continue;
                    }
                    case 34165180:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165152, 1, true);
                        ctx.R0 = ctx.R13 + 152; // ref.addu(ref.r13, 152, false, false)
                        block = 34165182;
                        continue;
                    }
                    case 34165182:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165152, 1, true) + CPUTiming.FetchCycles(34165184, 3, true);
                        // Second key: the bytes at offset 18. The update is skipped, going to
                        // 34165482, only when both the offset-2 halfwords and these bytes are
                        // equal.
                        ctx.R1 = Memory.Read8(ctx.R0 + 18); // ctx.r1 = MemoryRead((ctx.r0 + 18), MemoryAccessType.u08);
                        ctx.R0 = Memory.Read8(ctx.R3 + 18); // ctx.r0 = MemoryRead((ctx.r3 + 18), MemoryAccessType.u08);
                        var u32_24 = ctx.R1;
                        var u32_25 = ctx.R0;
                        var u32_26 = u32_24 - u32_25;
                        ctx.Z = u32_26 == 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34165192, true);
                            block = 34165192;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165184, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34165482, true);
                        block = 34165482;
                        continue;
                    }
                    case 34165192:
                    {
                        // Start of the update path. It clears bit 0 of the word at entry+104 (R1 &
                        // ~1, so 7 becomes 6), then passes the entry in R0 to FUN_020A1FA0.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165184, 12, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34165660);
                        ctx.R0 = 35288364;
                        ctx.R0 = Loads.Word(ctx.R0 + 20);
                        ctx.R2 = ctx.R0 + ctx.R5; // ref.lda(ref.r2, ctx.r5, 0)
                        ctx.R1 = Loads.Word(ctx.R2 + 104); // ctx.r1 = MemoryRead((ctx.r2 + 104), MemoryAccessType.u32);
                        ctx.R0 = 1; // ref.move(ref.r0, 1)
                        ctx.R1 = ctx.R1 & ~ctx.R0;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34165660);
                        ctx.R0 = 35288364;
                        Memory.Write32(ctx.R2 + 104, ctx.R1);
                        ctx.R0 = Loads.Word(ctx.R0 + 20);
                        var u32_31 = ctx.R0;
                        var u32_32 = ctx.R5;
                        var u32_33 = u32_31 + u32_32;
                        ctx.N = ((int)u32_33) < 0;
                        ctx.Z = u32_33 == 0;
                        ctx.C = u32_33 < u32_31; // Carry
                        ctx.V = ((int)((u32_31 ^ u32_33) & (u32_32 ^ u32_33))) < 0; // Overflow
                        ctx.R0 = u32_33; // ref.move(ref.r0, ref.temp)
                        // The add of R5 sets all four flags from the entry address. Only R0 is
                        // used after this point.
                        Scheduler.Cycles += CPUTiming.JumpCycles(34217888, true);
                        ctx.R14 = 34165217;
                        Recomp.PushActiveCall(34165216);
                        FUN_020A1FA0(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34165216)) return;
                        block = 34165216;
                        continue;
                    }
                    case 34165216:
                    {
                        // FUN_02095554, FUN_02095508 and FUN_020249A8 run in this order with no
                        // registers set up here. Each one receives whatever R0–R3 the previous
                        // call left.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165216, 2, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34166100, true);
                        ctx.R14 = 34165221;
                        Recomp.PushActiveCall(34165220);
                        FUN_02095554(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34165220)) return;
                        block = 34165220;
                        continue;
                    }
                    case 34165220:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165216, 2, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34166024, true);
                        ctx.R14 = 34165225;
                        Recomp.PushActiveCall(34165224);
                        FUN_02095508(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34165224)) return;
                        block = 34165224;
                        continue;
                    }
                    case 34165224:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165216, 2, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
                        ctx.R14 = 34165229;
                        Recomp.PushActiveCall(34165228);
                        FUN_020249A8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34165228)) return;
                        block = 34165228;
                        continue;
                    }
                    case 34165228:
                    {
                        // Builds the six-halfword record at sp+28..sp+39. The halfwords at
                        // 34539776+24, +26 and +28 are copied to sp+32, sp+34 and sp+36, and sp+32
                        // is then overwritten with the low 16 bits of the first argument. sp+28
                        // and sp+30 are filled in 34165288.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165216, 10, true) + CPUTiming.FetchCycles(34165248, 4, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34165664);
                        ctx.R2 = 34539776;
                        ctx.R1 = ctx.R13 + 28; // ref.addu(ref.r13, 28, false, false)
                        ctx.R3 = Loads.Halfword(ctx.R2 + 24); // ctx.r3 = MemoryRead((ctx.r2 + 24), MemoryAccessType.u16);
                        ctx.R0 = ctx.R13 + 32; // ref.addu(ref.r13, 32, false, false)
                        // R6 is cleared here so that 34165256 can store 0 into byte 3 of the
                        // record returned by FUN_02093878.
                        ctx.R6 = 0; // ref.move(ref.r6, 0)
                        Memory.Write16(ctx.R1 + 4, (ushort)ctx.R3);
                        ctx.R3 = Loads.Halfword(ctx.R2 + 26); // ctx.r3 = MemoryRead((ctx.r2 + 26), MemoryAccessType.u16);
                        Memory.Write16(ctx.R1 + 6, (ushort)ctx.R3);
                        ctx.R2 = Loads.Halfword(ctx.R2 + 28); // ctx.r2 = MemoryRead((ctx.r2 + 28), MemoryAccessType.u16);
                        Memory.Write16(ctx.R1 + 8, (ushort)ctx.R2);
                        Memory.Write16(ctx.R1 + 4, (ushort)ctx.R4);
                        // FUN_02093878 gets R0 = sp+32 and R1 = 0. The flags follow the move of 0:
                        // Z set, N clear.
                        var u32_44 = 0u;
                        ctx.N = ((int)u32_44) < 0;
                        ctx.Z = u32_44 == 0;
                        ctx.R1 = u32_44; // ref.move(ref.r1, ref.temp)
                        Scheduler.Cycles += CPUTiming.JumpCycles(34158712, true);
                        ctx.R14 = 34165257;
                        Recomp.PushActiveCall(34165256);
                        FUN_02093878(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34165256)) return;
                        block = 34165256;
                        continue;
                    }
                    case 34165256:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165248, 8, true);
                        // The result is kept in R4 and used as a record pointer for the rest of
                        // the update. The first argument it replaces survives only at sp+32 from
                        // here on.
                        var u32_45 = ctx.R0;
                        var u32_46 = 0u;
                        var u32_47 = u32_45 + u32_46;
                        ctx.C = u32_47 < u32_45; // Carry
                        ctx.V = ((int)((u32_45 ^ u32_47) & (u32_46 ^ u32_47))) < 0; // Overflow
                        ctx.R4 = u32_47; // ref.move(ref.r4, ref.temp)
                        ctx.R0 = 1; // ref.move(ref.r0, 1)
                        // Writes byte 1 at record+2 and byte 0, from R6, at record+3.
                        Memory.Write8(ctx.R4 + 2, (byte)ctx.R0);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34165668);
                        ctx.R0 = 35288448;
                        var u32_50 = 0u;
                        ctx.N = ((int)u32_50) < 0;
                        ctx.Z = u32_50 == 0;
                        ctx.R1 = u32_50; // ref.move(ref.r1, ref.temp)
                        Memory.Write8(ctx.R4 + 3, (byte)ctx.R6);
                        // FUN_020339F4 gets R0 = 35288448 and R1 = 0. The wait loop that follows
                        // calls FUN_020623F4 on the same address.
                        Scheduler.Cycles += CPUTiming.JumpCycles(33765876, true);
                        ctx.R14 = 34165273;
                        Recomp.PushActiveCall(34165272);
                        FUN_020339F4(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34165272)) return;
                        block = 34165272;
                        continue;
                    }
                    case 34165272:
                    {
                        // Top of a wait loop with 34165278 and 34165286: FUN_020623F4 is called on
                        // 35288448 until it returns nonzero. The event check on every pass lets
                        // Scheduler events fire while the loop waits, not only at routine entry.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165248, 3, true);
                        Recomp.NoteBlock(ctx, 34165272);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34165272);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34165668);
                        ctx.R0 = 35288448;
                        Scheduler.Cycles += CPUTiming.JumpCycles(33956852, true);
                        ctx.R14 = 34165279;
                        Recomp.PushActiveCall(34165278);
                        FUN_020623F4(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34165278)) return;
                        block = 34165278;
                        continue;
                    }
                    case 34165278:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165248, 1, true) + CPUTiming.FetchCycles(34165280, 1, true);
                        // Compare of R0 with 0. C is always true because any unsigned value is >=
                        // 0, V is always false, and only Z decides the branch.
                        var u32_57 = ctx.R0;
                        var u32_58 = 0u;
                        var u32_59 = u32_57 - u32_58;
                        ctx.N = ((int)u32_59) < 0;
                        ctx.Z = u32_59 == 0;
                        ctx.C = u32_57 >= u32_58; // Carry
                        ctx.V = ((int)((u32_57 ^ u32_58) & (u32_57 ^ u32_59))) < 0; // Overflow
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34165288, true);
                            block = 34165288;
                            continue;
                        }
                        // R0 was 0: FUN_020249A8 is called, and 34165286 then branches back to
                        // 34165272 for another try.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165280, 2, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
                        ctx.R14 = 34165287;
                        Recomp.PushActiveCall(34165286);
                        FUN_020249A8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34165286)) return;
                        block = 34165286;
                        continue;
                    }
                    case 34165286:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165280, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34165272, true);
                        block = 34165272;
                        continue;
                    }
                    case 34165288:
                    {
                        // 70<<2 is 280, so the halfwords at entry+280 and entry+282 go to sp+28
                        // and sp+30, which completes the record. R6 keeps 280 for the compares in
                        // 34165356, and R1 takes the byte at entry+109.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165280, 12, true) + CPUTiming.FetchCycles(34165312, 16, true) + CPUTiming.FetchCycles(34165344, 6, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34165660);
                        ctx.R0 = 35288364;
                        ctx.R6 = 70; // ref.move(ref.r6, 70)
                        ctx.R0 = Loads.Word(ctx.R0 + 20);
                        ctx.R6 <<= 2; // ref.lsl(ref.r6, 2, true, im: true) ; ref.r6 = ref.temp
                        var u32_69 = ctx.R0 + ctx.R5;
                        ctx.R0 = u32_69; // ref.move(ref.r0, ref.temp)
                        ctx.R1 = ctx.R0; // ref.move(ref.r1, ref.r0)
                        var temp_r1_3 = ctx.R1 + 109;
                        ctx.R1 = temp_r1_3;
                        ctx.R1 = Memory.Read8(ctx.R1);
                        ctx.R3 = Loads.Halfword(ctx.R0 + ctx.R6); // ctx.r3 = MemoryRead((ctx.r0 + ctx.r6), MemoryAccessType.u16);
                        ctx.R2 = ctx.R13 + 28; // ref.addu(ref.r13, 28, false, false)
                        Memory.Write16(ctx.R2, (ushort)ctx.R3);
                        ctx.R2 = ctx.R6 + 2; // ref.addu(ref.r2, ref.r6, 2, false, false)
                        ctx.R3 = Loads.Halfword(ctx.R0 + ctx.R2); // ctx.r3 = MemoryRead((ctx.r0 + ctx.r2), MemoryAccessType.u16);
                        ctx.R2 = ctx.R13 + 28; // ref.addu(ref.r13, 28, false, false)
                        Memory.Write16(ctx.R2 + 2, (ushort)ctx.R3);
                        // Stack arguments for FUN_0209AFB0, in sp order: the words at record+12,
                        // +48 and +52; the pointer sp+28; 1<<12 = 4096; the record's halfword at
                        // +0, zero-extended; and 0.
                        ctx.R2 = Loads.Word(ctx.R4 + 12); // ctx.r2 = MemoryRead((ctx.r4 + 12), MemoryAccessType.u32);
                        Memory.Write32(ctx.R13, ctx.R2);
                        ctx.R2 = Loads.Word(ctx.R4 + 48); // ctx.r2 = MemoryRead((ctx.r4 + 48), MemoryAccessType.u32);
                        Memory.Write32(ctx.R13 + 4, ctx.R2);
                        ctx.R2 = Loads.Word(ctx.R4 + 52); // ctx.r2 = MemoryRead((ctx.r4 + 52), MemoryAccessType.u32);
                        Memory.Write32(ctx.R13 + 8, ctx.R2);
                        ctx.R2 = ctx.R13 + 28; // ref.addu(ref.r13, 28, false, false)
                        Memory.Write32(ctx.R13 + 12, ctx.R2);
                        ctx.R2 = 1; // ref.move(ref.r2, 1)
                        ctx.R2 <<= 12; // ref.lsl(ref.r2, 12, true, im: true) ; ref.r2 = ref.temp
                        Memory.Write32(ctx.R13 + 16, ctx.R2);
                        ctx.R2 = Loads.Halfword(ctx.R4); // ctx.r2 = MemoryRead((ctx.r4 + 0), MemoryAccessType.u16);
                        Memory.Write32(ctx.R13 + 20, ctx.R2);
                        ctx.R2 = 0; // ref.move(ref.r2, 0)
                        Memory.Write32(ctx.R13 + 24, ctx.R2);
                        // Register arguments: R0 = entry, R1 = byte at entry+109, R2 = second
                        // argument from R7, R3 = word at record+16. The second argument is not
                        // read again after this call.
                        ctx.R3 = Loads.Word(ctx.R4 + 16); // ctx.r3 = MemoryRead((ctx.r4 + 16), MemoryAccessType.u32);
                        var u32_84 = ctx.R7;
                        var u32_85 = 0u;
                        var u32_86 = u32_84 + u32_85;
                        ctx.N = ((int)u32_86) < 0;
                        ctx.Z = u32_86 == 0;
                        ctx.C = u32_86 < u32_84; // Carry
                        ctx.V = ((int)((u32_84 ^ u32_86) & (u32_85 ^ u32_86))) < 0; // Overflow
                        ctx.R2 = u32_86; // ref.move(ref.r2, ref.temp)
                        Scheduler.Cycles += CPUTiming.JumpCycles(34189232, true);
                        ctx.R14 = 34165357;
                        Recomp.PushActiveCall(34165356);
                        FUN_0209AFB0(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34165356)) return;
                        block = 34165356;
                        continue;
                    }
                    case 34165356:
                    {
                        // A nonzero word at 35288364+32 skips the first FUN_0202E420 call and goes
                        // to 34165412.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165344, 4, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34165660);
                        ctx.R0 = 35288364;
                        ctx.R0 = Loads.Word(ctx.R0 + 32);
                        var temp_r0_5 = ctx.R0;
                        ctx.Z = temp_r0_5 == 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34165412, true);
                            block = 34165412;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165344, 6, true);
                        // Compares the record's halfword at +0 with R6+211, +212, +213 and +217.
                        // Since R6 is 280, these are 491, 492, 493 and 497. Any match leads to
                        // 34165398; no match leads to 34165412.
                        ctx.R0 = Loads.Halfword(ctx.R4); // ctx.r0 = MemoryRead((ctx.r4 + 0), MemoryAccessType.u16);
                        ctx.R1 = ctx.R6 + 211; // ref.addu(ref.r1, ref.r6, 211, false, false)
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34165660);
                        // R7 takes 35288364 so that 34165410 can store the call result at +32
                        // after the call returns.
                        ctx.R7 = 35288364;
                        var u32_93 = ctx.R0;
                        var u32_94 = ctx.R1;
                        var u32_95 = u32_93 - u32_94;
                        ctx.Z = u32_95 == 0;
                        ctx.C = u32_93 >= u32_94; // Carry
                        ctx.V = ((int)((u32_93 ^ u32_94) & (u32_93 ^ u32_95))) < 0; // Overflow
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34165376, 4, true);
                            ctx.R1 = ctx.R6 + 212; // ref.addu(ref.r1, ref.r6, 212, false, false)
                            var u32_98 = ctx.R0;
                            var u32_99 = ctx.R1;
                            var u32_100 = u32_98 - u32_99;
                            ctx.Z = u32_100 == 0;
                            ctx.C = u32_98 >= u32_99; // Carry
                            ctx.V = ((int)((u32_98 ^ u32_99) & (u32_98 ^ u32_100))) < 0; // Overflow
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(34165376, 4, true);
                                ctx.R1 = ctx.R6 + 213; // ref.addu(ref.r1, ref.r6, 213, false, false)
                                var u32_103 = ctx.R0;
                                var u32_104 = ctx.R1;
                                var u32_105 = u32_103 - u32_104;
                                ctx.Z = u32_105 == 0;
                                ctx.C = u32_103 >= u32_104; // Carry
                                ctx.V = ((int)((u32_103 ^ u32_104) & (u32_103 ^ u32_105))) < 0; // Overflow
                                if (!ctx.Z)
                                {
                                    Scheduler.Cycles += CPUTiming.FetchCycles(34165376, 3, true);
                                    // Overwrites R6 only on this last compare. 34165412 reloads R6
                                    // before using it, so the value does not leak.
                                    ctx.R6 = ctx.R6 + 217; // ref.addu(ref.r6, ref.r6, 217, false, false)
                                    var u32_108 = ctx.R0;
                                    var u32_109 = ctx.R6;
                                    var u32_110 = u32_108 - u32_109;
                                    ctx.Z = u32_110 == 0;
                                    ctx.C = u32_108 >= u32_109; // Carry
                                    ctx.V = ((int)((u32_108 ^ u32_109) & (u32_108 ^ u32_110))) < 0; // Overflow
                                    if (!ctx.Z)
                                    {
                                        Scheduler.Cycles += CPUTiming.JumpCycles(34165412, true);
                                        block = 34165412;
                                        continue;
                                    }
                                }
                                else
                                {
                                    Scheduler.Cycles += CPUTiming.JumpCycles(34165398, true);
                                }
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34165398, true);
                            }
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34165398, true);
                        }
                        // Reached on a match of 491, 492 or 493, with the branch cost added in the
                        // else arms, and on a match of 497, which falls through with no branch
                        // cost.
                        block = 34165398;
                        continue;
                    }
                    case 34165398:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165376, 5, true) + CPUTiming.FetchCycles(34165408, 1, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34165672);
                        // FUN_0202E420 gets R0 = 34635333, R1 = 35288448 and R2 = R3 = 0. The move
                        // of 0 into R3 sets Z and clears N.
                        ctx.R0 = 34635333;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34165668);
                        ctx.R1 = 35288448;
                        ctx.R2 = 0; // ref.move(ref.r2, 0)
                        var u32_113 = 0u;
                        ctx.N = ((int)u32_113) < 0;
                        ctx.Z = u32_113 == 0;
                        ctx.R3 = u32_113; // ref.move(ref.r3, ref.temp)
                        Scheduler.Cycles += CPUTiming.JumpCycles(33743904, true);
                        ctx.R14 = 34165411;
                        Recomp.PushActiveCall(34165410);
                        FUN_0202E420(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34165410)) return;
                        block = 34165410;
                        continue;
                    }
                    case 34165410:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165408, 1, true);
                        // Stores the result as the word at 35288364+32. This relies on R7 still
                        // holding 35288364 after the call.
                        Memory.Write32(ctx.R7 + 32, ctx.R0);
                        block = 34165412;
                        continue;
                    }
                    case 34165412:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165408, 5, true);
                        // Only a record halfword of exactly 498 enters the fill sequence below;
                        // any other value goes to 34165482. R6 becomes 35288364 and keeps that
                        // value through the tail.
                        ctx.R1 = Loads.Halfword(ctx.R4); // ctx.r1 = MemoryRead((ctx.r4 + 0), MemoryAccessType.u16);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34165676);
                        ctx.R0 = 498;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34165660);
                        ctx.R6 = 35288364;
                        var u32_114 = ctx.R1;
                        var u32_115 = ctx.R0;
                        var u32_116 = u32_114 - u32_115;
                        ctx.Z = u32_116 == 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34165482, true);
                            block = 34165482;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165408, 3, true);
                        // Each of the words at 35288364+32, +40 and +48 is filled by FUN_0202E420
                        // only while it is 0. The calls use R0 = 34635333, 34635358 and 34635383
                        // respectively, and a nonzero word skips its call. The +32 word may
                        // already have been filled in 34165398.
                        ctx.R0 = Loads.Word(ctx.R6 + 32);
                        var u32_112 = ctx.R0;
                        var u32_113_2 = 0u;
                        var u32_114_2 = u32_112 - u32_113_2;
                        ctx.Z = u32_114_2 == 0;
                        ctx.C = u32_112 >= u32_113_2; // Carry
                        ctx.V = ((int)((u32_112 ^ u32_113_2) & (u32_112 ^ u32_114_2))) < 0; // Overflow
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34165442, true);
                            block = 34165442;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165408, 6, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34165672);
                        ctx.R0 = 34635333;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34165668);
                        ctx.R1 = 35288448;
                        ctx.R2 = 0; // ref.move(ref.r2, 0)
                        var u32_117 = 0u;
                        ctx.N = ((int)u32_117) < 0;
                        ctx.Z = u32_117 == 0;
                        ctx.R3 = u32_117; // ref.move(ref.r3, ref.temp)
                        Scheduler.Cycles += CPUTiming.JumpCycles(33743904, true);
                        ctx.R14 = 34165441;
                        Recomp.PushActiveCall(34165440);
                        FUN_0202E420(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34165440)) return;
                        block = 34165440;
                        continue;
                    }
                    case 34165440:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165440, 1, true);
                        // Stores the new value so the +32 slot is nonzero from here on.
                        Memory.Write32(ctx.R6 + 32, ctx.R0);
                        block = 34165442;
                        continue;
                    }
                    case 34165442:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165440, 3, true);
                        ctx.R0 = Loads.Word(ctx.R6 + 40);
                        var u32_118 = ctx.R0;
                        var u32_119 = 0u;
                        var u32_120 = u32_118 - u32_119;
                        ctx.Z = u32_120 == 0;
                        ctx.C = u32_118 >= u32_119; // Carry
                        ctx.V = ((int)((u32_118 ^ u32_119) & (u32_118 ^ u32_120))) < 0; // Overflow
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34165462, true);
                            block = 34165462;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165440, 6, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34165680);
                        // Same call shape as for +32, with a different R0. The result goes to +40
                        // in 34165460.
                        ctx.R0 = 34635358;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34165668);
                        ctx.R1 = 35288448;
                        ctx.R2 = 0; // ref.move(ref.r2, 0)
                        var u32_121 = 0u;
                        ctx.N = ((int)u32_121) < 0;
                        ctx.Z = u32_121 == 0;
                        ctx.R3 = u32_121; // ref.move(ref.r3, ref.temp)
                        Scheduler.Cycles += CPUTiming.JumpCycles(33743904, true);
                        ctx.R14 = 34165461;
                        Recomp.PushActiveCall(34165460);
                        FUN_0202E420(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34165460)) return;
                        block = 34165460;
                        continue;
                    }
                    case 34165460:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165440, 1, true);
                        Memory.Write32(ctx.R6 + 40, ctx.R0);
                        block = 34165462;
                        continue;
                    }
                    case 34165462:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165440, 3, true);
                        // Last of the three slots. Nonzero means nothing is left to fill, and
                        // control goes to 34165482.
                        ctx.R0 = Loads.Word(ctx.R6 + 48); // ctx.r0 = MemoryRead((ctx.r6 + 48), MemoryAccessType.u32);
                        var u32_122 = ctx.R0;
                        var u32_123 = 0u;
                        var temp_r0_10 = u32_122 - u32_123;
                        ctx.Z = temp_r0_10 == 0;
                        ctx.C = u32_122 >= u32_123; // Carry
                        ctx.V = ((int)((u32_122 ^ u32_123) & (u32_122 ^ temp_r0_10))) < 0; // Overflow
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34165482, true);
                            block = 34165482;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165440, 2, true) + CPUTiming.FetchCycles(34165472, 4, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34165684);
                        ctx.R0 = 34635383;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34165668);
                        ctx.R1 = 35288448;
                        ctx.R2 = 0; // ref.move(ref.r2, 0)
                        var u32_125 = 0u;
                        ctx.N = ((int)u32_125) < 0;
                        ctx.Z = u32_125 == 0;
                        ctx.R3 = u32_125; // ref.move(ref.r3, ref.temp)
                        Scheduler.Cycles += CPUTiming.JumpCycles(33743904, true);
                        ctx.R14 = 34165481;
                        Recomp.PushActiveCall(34165480);
                        FUN_0202E420(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34165480)) return;
                        block = 34165480;
                        continue;
                    }
                    case 34165480:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165472, 1, true);
                        // Stores the +48 result. The update path then falls into the common tail.
                        Memory.Write32(ctx.R6 + 48, ctx.R0);
                        block = 34165482;
                        continue;
                    }
                    case 34165482:
                    {
                        // Common tail, reached from every path. The byte at entry+109 indexes
                        // 176-byte records at 35282672; example: value 2 selects the word at
                        // 35282672+352. If bit 23 of that word (2<<22 = 8388608) is set, control
                        // goes straight to 34165626. R0 keeps the base word for 34165544.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165472, 11, true) + CPUTiming.FetchCycles(34165504, 3, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34165660);
                        // R6 must be set here. Paths from 34165182 arrive with R6 = sp+40 or 0,
                        // yet blocks from 34165570 on read the base through R6+20.
                        ctx.R6 = 35288364;
                        ctx.R0 = Loads.Word(ctx.R6 + 20);
                        var u32_124 = ctx.R0 + ctx.R5;
                        var temp_r1_9 = u32_124;
                        temp_r1_9 = temp_r1_9 + 109;
                        ctx.R1 = temp_r1_9;
                        ctx.R2 = Memory.Read8(ctx.R1);
                        ctx.R1 = 176; // ref.move(ref.r1, 176)
                        ctx.R3 = ctx.R2; // ref.move(ref.r3, ref.r2)
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34165688);
                        ctx.R2 = 35282672;
                        var u32_131 = ctx.R1 * ctx.R3;
                        ctx.R3 = u32_131; // ref.move(ref.r3, ref.r0)
                        ctx.R3 = Loads.Word(ctx.R2 + ctx.R3);
                        ctx.R2 = 2; // ref.move(ref.r2, 2)
                        ctx.R2 <<= 22; // ref.lsl(ref.r2, 22, true, im: true) ; ref.r2 = ref.temp
                        var temp_r2_2 = ctx.R2 & ctx.R3;
                        ctx.Z = temp_r2_2 == 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34165626, true);
                            block = 34165626;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165504, 4, true);
                        // 176-178 wraps to 4294967294, which is -2. R1 becomes 0 when the sp+260
                        // word equals -2 and sp+152 otherwise, through 34165522. R2 keeps the word
                        // for 34165524.
                        ctx.R2 = Loads.Word(ctx.R13 + 260); // ctx.r2 = MemoryRead((ctx.r13 + 260), MemoryAccessType.u32);
                        ctx.R1 = ctx.R1 - 178; // ref.subu(ref.r1, ref.r1, 178, false, false)
                        var u32_132 = ctx.R2;
                        var u32_133 = ctx.R1;
                        var u32_134 = u32_132 - u32_133;
                        ctx.Z = u32_134 == 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34165522, true);
                            block = 34165522;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165504, 2, true);
                        ctx.R1 = 0; // ref.move(ref.r1, 0)
                        Scheduler.Cycles += CPUTiming.JumpCycles(34165524, true);
                        block = 34165524;
                        continue;
                    }
                    case 34165522:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165504, 1, true);
                        ctx.R1 = ctx.R13 + 152; // ref.addu(ref.r13, 152, false, false)
                        block = 34165524;
                        continue;
                    }
                    case 34165524:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165504, 3, true);
                        // A zero byte at offset 19 of the selected buffer takes the 34165608
                        // variant. A nonzero byte makes the block rebuild the same buffer pointer,
                        // because the load overwrote R1, and continue at 34165544.
                        ctx.R1 = Memory.Read8(ctx.R1 + 19); // ctx.r1 = MemoryRead((ctx.r1 + 19), MemoryAccessType.u08);
                        var temp_r1_11 = ctx.R1;
                        ctx.Z = temp_r1_11 == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34165608, true);
                            block = 34165608;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165504, 3, true) + CPUTiming.FetchCycles(34165536, 1, true);
                        ctx.R1 = 1; // ref.move(ref.r1, 1)
                        ctx.R1 = ~ctx.R1; // ref.mvn(ref.r1, ref.r1, true)
                        var temp_r2_4 = ctx.R2 - ctx.R1;
                        ctx.Z = temp_r2_4 == 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34165542, true);
                            block = 34165542;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165536, 2, true);
                        ctx.R1 = 0; // ref.move(ref.r1, 0)
                        Scheduler.Cycles += CPUTiming.JumpCycles(34165544, true);
                        block = 34165544;
                        continue;
                    }
                    case 34165542:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165536, 1, true);
                        ctx.R1 = ctx.R13 + 152; // ref.addu(ref.r13, 152, false, false)
                        block = 34165544;
                        continue;
                    }
                    case 34165544:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165536, 12, true) + CPUTiming.FetchCycles(34165568, 1, true);
                        // R4 = 0 and R7 = 1 are stored as stack arguments. Both registers are read
                        // again in 34165580 after the call returns.
                        ctx.R4 = 0; // ref.move(ref.r4, 0)
                        ctx.R7 = 1; // ref.move(ref.r7, 1)
                        Memory.Write32(ctx.R13, ctx.R4);
                        Memory.Write32(ctx.R13 + 4, ctx.R7);
                        ctx.R1 = Memory.Read8(ctx.R1 + 19); // ctx.r1 = MemoryRead((ctx.r1 + 19), MemoryAccessType.u08);
                        // R0 still holds the base word loaded in 34165482, so adding R5 yields the
                        // entry address. Only V is updated by this add.
                        var u32_139 = ctx.R0;
                        var u32_140 = ctx.R5;
                        var u32_141 = u32_139 + u32_140;
                        ctx.V = ((int)((u32_139 ^ u32_141) & (u32_140 ^ u32_141))) < 0; // Overflow
                        ctx.R0 = u32_141; // ref.move(ref.r0, ref.temp)
                        ctx.R3 = ctx.R7;
                        // R3 = 1<<12 = 4096. R2 = 2*n, where n is the offset-19 byte. The carry
                        // for the shift by 1 is bit 31 of n, which is 0 for any byte.
                        ctx.R3 <<= 12; // ref.lsl(ref.r3, 12, true, im: true) ; ref.r3 = ref.temp
                        var u32_145 = ctx.R1;
                        var u32_147 = u32_145 << 1;
                        ctx.C = (u32_145 & 2147483648) != 0; // ref.carry
                        ctx.R2 = u32_147; // ref.move(ref.r2, ref.temp)
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34165692);
                        // R1 = byte at 34635187 + 2*n. Example: n = 5 reads the byte at 34635197.
                        // FUN_020A3B2C then gets that byte, with R2 = 0 and the stack words 0 and
                        // 1.
                        ctx.R1 = 34635187;
                        ctx.R1 = Memory.Read8(ctx.R1 + ctx.R2);
                        var u32_148 = 0u;
                        ctx.N = ((int)u32_148) < 0;
                        ctx.Z = u32_148 == 0;
                        ctx.R2 = u32_148; // ref.move(ref.r2, ref.temp)
                        Scheduler.Cycles += CPUTiming.JumpCycles(34224940, true);
                        ctx.R14 = 34165571;
                        Recomp.PushActiveCall(34165570);
                        FUN_020A3B2C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34165570)) return;
                        block = 34165570;
                        continue;
                    }
                    case 34165570:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165568, 5, true);
                        // FUN_020C4A2C gets R0 = entry and R1 = 34635088.
                        ctx.R0 = Loads.Word(ctx.R6 + 20);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34165696);
                        ctx.R1 = 34635088;
                        var u32_151 = ctx.R0;
                        var u32_152 = ctx.R5;
                        var u32_153 = u32_151 + u32_152;
                        ctx.N = ((int)u32_153) < 0;
                        ctx.Z = u32_153 == 0;
                        ctx.C = u32_153 < u32_151; // Carry
                        ctx.V = ((int)((u32_151 ^ u32_153) & (u32_152 ^ u32_153))) < 0; // Overflow
                        ctx.R0 = u32_153; // ref.move(ref.r0, ref.temp)
                        Scheduler.Cycles += CPUTiming.JumpCycles(34359852, true);
                        ctx.R14 = 34165581;
                        Recomp.PushActiveCall(34165580);
                        FUN_020C4A2C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34165580)) return;
                        block = 34165580;
                        continue;
                    }
                    case 34165580:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165568, 4, true);
                        // R7 - 3 is 1 - 3 = -2. The sp+260 word again selects R4: 0 when it equals
                        // -2, sp+152 otherwise.
                        ctx.R1 = Loads.Word(ctx.R13 + 260); // ctx.r1 = MemoryRead((ctx.r13 + 260), MemoryAccessType.u32);
                        ctx.R0 = ctx.R7 - 3; // ref.subu(ref.r0, ref.r7, 3, false, false)
                        var u32_154 = ctx.R1;
                        var u32_155 = ctx.R0;
                        var u32_156 = u32_154 - u32_155;
                        ctx.Z = u32_156 == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34165590, true);
                            block = 34165590;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165568, 1, true);
                        ctx.R4 = ctx.R13 + 152; // ref.addu(ref.r4, ref.r13, 152, false, false)
                        block = 34165590;
                        continue;
                    }
                    case 34165590:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165568, 5, true) + CPUTiming.FetchCycles(34165600, 4, true);
                        // Reads the byte at 34635188 + 2*n, the byte after the one passed in
                        // 34165544, and stores it zero-extended as the halfword at entry+150.
                        // Example: n = 5 stores the byte at 34635198.
                        ctx.R0 = Memory.Read8(ctx.R4 + 19); // ctx.r0 = MemoryRead((ctx.r4 + 19), MemoryAccessType.u08);
                        ctx.R1 = ctx.R0 << 1; // ref.lsl(ref.r1, ctx.r0, 1, false, s: BinaryOperandType.Immediate) ; ctx.r1 = ref.temp
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34165700);
                        ctx.R0 = 34635188;
                        var u32_162 = ctx.R1;
                        ctx.R1 = Memory.Read8(ctx.R0 + u32_162);
                        ctx.R0 = Loads.Word(ctx.R6 + 20);
                        ctx.R0 = ctx.R0 + ctx.R5; // ref.lda(ref.r0, ctx.r5, 0)
                        var u32_1023 = ctx.R0;
                        var u32_1024 = 150u;
                        var u32_1025 = u32_1023 + u32_1024;
                        ctx.R0 = u32_1025; // ref.move(ref.r0, ref.temp)
                        Memory.Write16(ctx.R0, (ushort)ctx.R1);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34165626, true);
                        block = 34165626;
                        continue;
                    }
                    case 34165608:
                    {
                        // Offset-19 byte was 0. The FUN_020A3B2C call has the same shape as in
                        // 34165544, but R1 = 0 instead of a table byte, and entry+150 is not
                        // written.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165600, 9, true);
                        ctx.R1 = 0; // ref.move(ref.r1, 0)
                        Memory.Write32(ctx.R13, ctx.R1);
                        ctx.R3 = 1; // ref.move(ref.r3, 1)
                        Memory.Write32(ctx.R13 + 4, ctx.R3);
                        var u32_1012 = ctx.R0;
                        var u32_1013 = ctx.R5;
                        var u32_1014 = u32_1012 + u32_1013;
                        ctx.V = ((int)((u32_1012 ^ u32_1014) & (u32_1013 ^ u32_1014))) < 0; // Overflow
                        ctx.R0 = u32_1014; // ref.move(ref.r0, ref.temp)
                        ctx.R2 = 0; // ref.move(ref.r2, 0)
                        // Shift with flags. Carry is bit 20 of the value before the 12-bit shift,
                        // which is 0 for 1, so C ends false, Z false and R3 = 4096.
                        var u32_1021 = ctx.R3;
                        var u32_1022 = u32_1021 << 12;
                        ctx.N = ((int)u32_1022) < 0;
                        ctx.Z = u32_1022 == 0;
                        ctx.C = (u32_1021 & 1048576) != 0; // ref.carry
                        ctx.R3 = u32_1022; // ref.move(ref.r3, ref.temp)
                        Scheduler.Cycles += CPUTiming.JumpCycles(34224940, true);
                        ctx.R14 = 34165627;
                        Recomp.PushActiveCall(34165626);
                        FUN_020A3B2C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34165626)) return;
                        block = 34165626;
                        continue;
                    }
                    case 34165626:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165600, 3, true) + CPUTiming.FetchCycles(34165632, 1, true);
                        // FUN_020C41EC gets R0 = entry. R4 keeps the base word so 34165634 can
                        // rebuild the entry after the call.
                        ctx.R4 = Loads.Word(ctx.R6 + 20); // ctx.r4 = MemoryRead((ctx.r6 + 20), MemoryAccessType.u32);
                        var u32_1015 = ctx.R4;
                        var u32_1016 = ctx.R5;
                        var u32_1017 = u32_1015 + u32_1016;
                        ctx.N = ((int)u32_1017) < 0;
                        ctx.Z = u32_1017 == 0;
                        ctx.C = u32_1017 < u32_1015; // Carry
                        ctx.V = ((int)((u32_1015 ^ u32_1017) & (u32_1016 ^ u32_1017))) < 0; // Overflow
                        ctx.R0 = u32_1017; // ref.move(ref.r0, ref.temp)
                        Scheduler.Cycles += CPUTiming.JumpCycles(34357740, true);
                        ctx.R14 = 34165635;
                        Recomp.PushActiveCall(34165634);
                        FUN_020C41EC(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34165634)) return;
                        block = 34165634;
                        continue;
                    }
                    case 34165634:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34165632, 11, true);
                        ctx.R1 = 70; // ref.move(ref.r1, 70)
                        // Reads entry+280 (70<<2) as a signed halfword, multiplies it by 4096
                        // through <<12, and stores the word 36 bytes past the pointer FUN_020C41EC
                        // returned. Example: -3 becomes 4294955008, which is -12288.
                        var u32_1018 = ctx.R4 + ctx.R5;
                        ctx.R2 = u32_1018; // ref.move(ref.r2, ref.temp)
                        ctx.R1 <<= 2; // ref.lsl(ref.r1, 2, true, im: true) ; ref.r1 = ref.temp
                        var u32_1019 = ctx.R2 + ctx.R1;
                        ctx.R1 = u32_1019; // ref.move(ref.r1, ref.temp)
                        ctx.R1 = Loads.SignedHalfword(ctx.R1); // ctx.r1 = ref.extsh(MemoryRead((ctx.r1 + 0), MemoryAccessType.u16));
                        ctx.R1 = ctx.R1 << 12; // ref.lsl(ref.r1, 12, true, im: true) ; ref.r1 = ref.temp
                        Memory.Write32(ctx.R0 + 36, ctx.R1);
                        // Last call: FUN_020C4B80 gets R0 = entry and R1 = 1. Its R0 is left in
                        // place as this routine's result.
                        ctx.R0 = Loads.Word(ctx.R6 + 20);
                        ctx.R1 = 1; // ref.move(ref.r1, 1)
                        var u32_1026 = ctx.R0;
                        var u32_1027 = ctx.R5;
                        var u32_1028 = u32_1026 + u32_1027;
                        ctx.N = ((int)u32_1028) < 0;
                        ctx.Z = u32_1028 == 0;
                        ctx.C = u32_1028 < u32_1026; // Carry
                        ctx.V = ((int)((u32_1026 ^ u32_1028) & (u32_1027 ^ u32_1028))) < 0; // Overflow
                        ctx.R0 = u32_1028; // ref.move(ref.r0, ref.temp)
                        Scheduler.Cycles += CPUTiming.JumpCycles(34360192, true);
                        ctx.R14 = 34165657;
                        Recomp.PushActiveCall(34165656);
                        FUN_020C4B80(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34165656)) return;
                        block = 34165656;
                        continue;
                    }
                    case 34165656:
                    {
                        // Frees the 264 local bytes and reloads R3–R7 and the saved R14 from the
                        // push area. SP then rises by 24 more, back to the caller's value.
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34165632, 2, true);
                        var temp_r13_10 = ctx.R13 + 264; // ref.lda(ref.r13, ref.r13, 264)
                        ctx.R13 = temp_r13_10;
                        var addr_1029 = temp_r13_10;
                        ctx.R3 = Memory.Read32(addr_1029); // ref.move(ref.r3, MemoryRead((addr + 0), MemoryAccessType.u32))
                        ctx.R4 = Memory.Read32(addr_1029 + 4); // ref.move(ref.r4, MemoryRead((addr + 4), MemoryAccessType.u32))
                        ctx.R5 = Memory.Read32(addr_1029 + 8); // ref.move(ref.r5, MemoryRead((addr + 8), MemoryAccessType.u32))
                        ctx.R6 = Memory.Read32(addr_1029 + 12); // ref.move(ref.r6, MemoryRead((addr + 12), MemoryAccessType.u32))
                        ctx.R7 = Memory.Read32(addr_1029 + 16); // ref.move(ref.r7, MemoryRead((addr + 16), MemoryAccessType.u32))
                        var temp_r14_21 = Memory.Read32(addr_1029 + 20);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1029, 6, false);
                        ctx.R13 = temp_r13_10 + 24; // ref.lda(ref.r13, ref.r13, 24)
                        Scheduler.Cycles += CPUTiming.JumpCycles(temp_r14_21, (temp_r14_21 & 1) != 0); // ref.br(temp_r14_21)
                        // A popped address equal to the one seen at entry is a normal return.
                        // Otherwise an address that names one of this routine's blocks continues
                        // there, any other address from 34165074 to 34165703 raises JumpError, and
                        // anything else goes to IndirectJump and TailJump.
                        if ((temp_r14_21 & ~1U) != return_address)
                        {
                            var target = temp_r14_21 & ~1U;
                            switch (target)
                            {
                                case 34165132:
                                case 34165146:
                                case 34165148:
                                case 34165168:
                                case 34165180:
                                case 34165182:
                                case 34165192:
                                case 34165272:
                                case 34165288:
                                case 34165398:
                                case 34165412:
                                case 34165442:
                                case 34165462:
                                case 34165482:
                                case 34165522:
                                case 34165524:
                                case 34165542:
                                case 34165544:
                                case 34165590:
                                case 34165608:
                                case 34165626:
                                    block = target;
                                    continue;
                            }
                            // For addresses below 34165074 the subtraction wraps to a large value,
                            // so one unsigned compare covers both ends. 34165703 - 34165074 = 629
                            // is the last offset inside the range.
                            if (target - 34165074u < 630u)
                            {
                                throw Recomp.JumpError("FUN_02095150", 34165658u, temp_r14_21);
                            }
                            // R14 is read before IndirectJump, so TailJump receives the value R14
                            // had before that call.
                            var link_register = ctx.R14;
                            Recomp.IndirectJump(ctx, temp_r14_21);
                            Recomp.TailJump(ctx, link_register, return_address);
                        }
                        // 4294967263 is 0xFFFFFFDF, which clears only CPSR bit 5, the Thumb state
                        // bit. That bit is then set from bit 0 of the return address.
                        ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((temp_r14_21 & 1u) << 5), 255);
                        return;
                    }
                    default:
                        return;
                }
            }
        }
    }
}
