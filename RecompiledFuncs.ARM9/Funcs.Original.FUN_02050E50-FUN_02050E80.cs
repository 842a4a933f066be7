/*
 * Two routines run recompiled ARM code against the shared RecompContext registers, the Memory bus
 * and the Scheduler cycle counter. Each one saves registers and its return address on the emulated
 * stack and reserves a local block. It keeps its entry R0 in R4 and then makes a chain of calls
 * through Funcs, mostly passing pointers into that local block in R0. The second routine also
 * feeds a run of FUN_020B28D8 calls with bytes and halfwords read from fixed addresses and from a
 * table. Each call site is registered with PushActiveCall, so an unwinding resume can re-enter at
 * the segment after that call, and the epilogue sets R0 to 1 and pops the saved registers.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using System;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Builds a 16-byte local block holding two copies of the pair (FUN_020A532C result, entry
        /// R0) and passes its address to FUN_02032D04 with R1 = 0. It then calls FUN_0207E3A8 with
        /// R1 = 1, and finally FUN_020A4490 with the previous result in R1 and the stored entry R0
        /// in R0.
        /// </summary>
        public static void FUN_02050E50(RecompContext ctx)
        {
            Recomp.NoteEntry(33885776 /* FUN_02050E50 */);
            // Bit 0 is cleared so that an address marking Thumb state still compares equal to the
            // popped address after the same masking; for example, R14 = 0x02001235 gives mark
            // 0x02001234.
            uint mark = ctx.R14 & ~1u; // caller return address

            // Each call-site address tested here equals the PushActiveCall argument of one call
            // below. A match jumps straight to the segment after that call, so the prologue is
            // skipped and the frame built on the first run is not rebuilt.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33885786 /* call FUN_020A532C */)) goto Seg_2050E62;
                if (Recomp.TakePendingResume(33885804 /* call FUN_02032D04 */)) goto Seg_2050E74;
                if (Recomp.TakePendingResume(33885810 /* call FUN_0207E3A8 */)) goto Seg_2050E7A;
                if (Recomp.TakePendingResume(33885818 /* call FUN_020A4490 */)) goto Seg_2050E82;
            }
            // Pending scheduler events are serviced only here at entry, once Cycles has reached
            // NextEvent, and not between the later segments.
            Scheduler.Cycles += CPUTiming.FetchCycles(33885760, 5, true);
            Recomp.NoteBlock(ctx, 33885776u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33885776u);
            // Emulates a push of R4 and R14, with R4 in the lower word and the return address
            // above it; the SequentialSaving amount for the two-word transfer is then subtracted
            // from Cycles.
            uint sp = ctx.R13;
            uint pushBase = sp - 8u;
            Memory.Write32(pushBase, ctx.R4);
            Memory.Write32(pushBase + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 2, true);
            ctx.R13 = (sp - 8u);
            // Reserves 16 bytes of locals, making a 24-byte frame: locals at sp+0 to sp+15, saved
            // R4 at sp+16 and the return address at sp+20.
            ctx.R13 = (ctx.R13 - 16);
            // Adding zero copies R0 into R4 with flags: N and Z follow the value, while C (s2 <
            // s0) and V both come out false for an addend of 0. For example, R0 = 0x80000000 gives
            // N = 1 and Z = 0.
            uint s0 = ctx.R0; uint s1 = 0u; uint s2 = s0 + s1;
            ctx.N = (int)s2 < 0; ctx.Z = s2 == 0; ctx.C = s2 < s0; ctx.V = (int)((s0 ^ s2) & (s1 ^ s2)) < 0;
            ctx.R4 = (s2);
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084, true);
            ctx.R14 = (33885787u); // next insn address as LR, for the routine's return
            Recomp.PushActiveCall(33885786);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // When Recomp reports unwinding and does not resume at this call site, the method
            // returns at once without popping its frame; otherwise it falls into the next segment.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33885786 /* call FUN_020A532C */)) return;
        Seg_2050E62: // block 33885786
            Scheduler.Cycles += CPUTiming.FetchCycles(33885760, 3, true) + CPUTiming.FetchCycles(33885792, 6, true);
            // R1 takes the local block's base address and reaches R0 through the add-with-zero
            // below. The FUN_020A532C result in R0 is stored at sp+8 and at sp+0.
            ctx.R1 = ctx.R13;
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            // Only C and V are set by this add; N and Z are then set by the move of 0 into R1.
            uint t3 = ctx.R1; uint t4 = 0u; uint t5 = t3 + t4;
            ctx.C = t5 < t3; ctx.V = (int)((t3 ^ t5) & (t4 ^ t5)) < 0;
            ctx.R0 = (t5);
            uint t6 = 0u;
            ctx.N = (int)t6 < 0; ctx.Z = t6 == 0; ctx.R1 = (t6);
            // The entry argument goes to sp+12 and sp+4, completing two (result, argument) word
            // pairs at sp+0 and sp+8 that FUN_02032D04 receives by pointer with R1 = 0.
            Memory.Write32(ctx.R13 + 12u, ctx.R4);
            Memory.Write32(ctx.R13 + 4u, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564, true);
            ctx.R14 = (33885805u); // next insn address as LR, for the routine's return
            Recomp.PushActiveCall(33885804);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33885804 /* call FUN_02032D04 */)) return;
        Seg_2050E74: // block 33885804
            Scheduler.Cycles += CPUTiming.FetchCycles(33885792, 3, true);
            // R0 is not set here, so FUN_0207E3A8 receives whatever FUN_02032D04 left in R0, along
            // with R1 = 1.
            uint v6 = (1u << 0);
            ctx.N = (int)v6 < 0; ctx.Z = v6 == 0; ctx.R1 = (v6);
            Scheduler.Cycles += CPUTiming.JumpCycles(34071464, true);
            ctx.R14 = (33885811u); // next insn address as LR, for the routine's return
            Recomp.PushActiveCall(33885810);
            Funcs.FUN_0207E3A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33885810 /* call FUN_0207E3A8 */)) return;
        Seg_2050E7A: // block 33885810
            Scheduler.Cycles += CPUTiming.FetchCycles(33885792, 4, true);
            // Moves FUN_0207E3A8's R0 result into R1, with N and Z taken from its value. R0 is
            // then reloaded from sp+4, the entry-argument copy written before FUN_02032D04 was
            // given the block's address.
            uint v7 = ctx.R0; uint v8 = 0u; uint v9 = v7 + v8;
            ctx.N = (int)v9 < 0; ctx.Z = v9 == 0; ctx.C = v9 < v7; ctx.V = (int)((v7 ^ v9) & (v8 ^ v9)) < 0;
            ctx.R1 = (v9);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(34227344, true);
            ctx.R14 = (33885819u); // next insn address as LR, for the routine's return
            Recomp.PushActiveCall(33885818);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33885818 /* call FUN_020A4490 */)) return;
        Seg_2050E82: // block 33885818
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33885792, 3, true);
            // R0 = 1 is the result on this path, with N and Z both cleared.
            uint v11 = (1u << 0);
            ctx.N = (int)v11 < 0; ctx.Z = v11 == 0; ctx.R0 = (v11);
            // Frees the 16 local bytes, reads back R4 and the return address, and moves sp past
            // them, which restores the stack pointer the caller had.
            ctx.R13 = ctx.R13 + 16u;
            uint popBase = ctx.R13;
            ctx.R4 = Memory.Read32(popBase);
            uint returnAddress = Memory.Read32(popBase + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 2, false);
            ctx.R13 = (popBase + 8u);
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
            // The saved return address was stored from R14 at entry, so a difference here means
            // that stack word changed while the routine ran. In that case a plain C# return would
            // not reach the popped address, so control goes through IndirectJump and then TailJump
            // with mark.
            if ((returnAddress & ~1u) != mark)
            {
                // Unsigned subtraction turns this into a range test: only masked addresses from
                // 33885778 to 33885823 give a value below 46 and throw. For example, 33885800
                // gives 22 and throws, while 33885700 wraps to a huge value and does not.
                if ((returnAddress & ~1u) - 33885778u < 46u)
                    throw Recomp.JumpError("FUN_02050E50", 33885822u, returnAddress);
                // R14 is read before IndirectJump runs, so TailJump gets the link register value
                // as it stood at this point.
                uint savedRa = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, savedRa, mark);
            }
            // Copies bit 0 of the return address into the CPSR T bit (0x20, bit 5), so the caller
            // resumes in the state its return address encodes.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (returnAddress & 1u) << 5, 255);
            return;
        }

        /// <summary>
        /// Pushes R4–R7 and LR, reserves 28 bytes, and fills sp+0 to sp+15 the same way
        /// FUN_02050E50 does. It uses sp+16 as a buffer that FUN_020B2E8C receives and that each
        /// FUN_020B28D8 call gets in R0. The words at sp+20 and sp+24 then go to FUN_020A5B2C, and
        /// FUN_020B2560 gets sp+16 last.
        /// </summary>
        public static void FUN_02050E80(RecompContext ctx)
        {
            Recomp.NoteEntry(33885824 /* FUN_02050E80 */);
            uint mark = ctx.R14 & ~1u; // caller return address

            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33885834 /* call FUN_020A532C */)) goto Seg_2050E92;
                if (Recomp.TakePendingResume(33885848 /* call FUN_020B2E8C */)) goto Seg_2050EAA;
                if (Recomp.TakePendingResume(33885862 /* call FUN_020B28D8 */)) goto Seg_2050ED4;
                if (Recomp.TakePendingResume(33885876 /* call FUN_020B28D8 */)) goto Seg_2050EFC;
                if (Recomp.TakePendingResume(33885888 /* call FUN_020B28D8 */)) goto Seg_2050F0E;
                if (Recomp.TakePendingResume(33885898 /* call FUN_020B28D8 */)) goto Seg_2050F28;
                if (Recomp.TakePendingResume(33885914 /* call FUN_020B28D8 */)) goto Seg_2050F54;
                if (Recomp.TakePendingResume(33885930 /* call FUN_020B28D8 */)) goto Seg_2050F7C;
                if (Recomp.TakePendingResume(33885940 /* call FUN_020B28D8 */)) goto Seg_2050F96;
                if (Recomp.TakePendingResume(33885950 /* call FUN_020A5B2C */)) goto Seg_2050FA0;
                if (Recomp.TakePendingResume(33885956 /* call FUN_020B2560 */)) goto Seg_2050FB0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33885824, 5, true);
            Recomp.NoteBlock(ctx, 33885824u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33885824u);
            // Five registers go out in ascending order, R4 at sp-20 up to R14 at sp-4; with the 28
            // local bytes below them, the frame totals 48 bytes.
            uint sp = ctx.R13;
            uint pushBase = sp - 20u;
            Memory.Write32(pushBase, ctx.R4);
            Memory.Write32(pushBase + 4u, ctx.R5);
            Memory.Write32(pushBase + 8u, ctx.R6);
            Memory.Write32(pushBase + 12u, ctx.R7);
            Memory.Write32(pushBase + 16u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 5, true);
            ctx.R13 = (sp - 20u);
            ctx.R13 = (ctx.R13 - 28);
            // R4 holds the entry R0 only until it is set to 2 before the second FUN_020B28D8 call;
            // after that, the argument survives only in the stack copies at sp+4 and sp+12.
            uint u0 = ctx.R0; uint u1 = 0u; uint u2 = u0 + u1;
            ctx.N = (int)u2 < 0; ctx.Z = u2 == 0; ctx.C = u2 < u0; ctx.V = (int)((u0 ^ u2) & (u1 ^ u2)) < 0;
            ctx.R4 = (u2);
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084, true);
            ctx.R14 = (33885835u); // next insn address as LR, for the routine's return
            Recomp.PushActiveCall(33885834);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33885834 /* call FUN_020A532C */)) return;
        Seg_2050E92: // block 33885834
            Scheduler.Cycles += CPUTiming.FetchCycles(33885824, 7, true);
            // R0 = sp+16 points at the 12 bytes above the two pairs. R1 is not set here, so
            // FUN_020B2E8C gets whatever FUN_020A532C left in R1.
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R13 + 16u;
            Memory.Write32(ctx.R13 + 12u, ctx.R4);
            Memory.Write32(ctx.R13 + 4u, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(34287244, true);
            ctx.R14 = (33885849u); // next insn address as LR, for the routine's return
            Recomp.PushActiveCall(33885848);
            Funcs.FUN_020B2E8C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33885848 /* call FUN_020B2E8C */)) return;
        Seg_2050EAA: // block 33885848
            Scheduler.Cycles += CPUTiming.FetchCycles(33885824, 4, true) + CPUTiming.FetchCycles(33885856, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33885964);
            // R6, like R5 and R7 below, is read again after later calls, so the code relies on
            // callees keeping R4–R7 as the ARM procedure call standard requires. The byte at R6 +
            // 1 is sign-extended; for example, 0xFF becomes 0xFFFFFFFF.
            ctx.R6 = 35256332;
            uint w0 = 1u << 0;
            ctx.N = (int)w0 < 0; ctx.Z = w0 == 0; ctx.R2 = (w0);
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R6 + ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33885968);
            ctx.R1 = 34593893;
            ctx.R0 = ctx.R13 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34285784, true);
            ctx.R14 = (33885863u); // next insn address as LR, for the routine's return
            Recomp.PushActiveCall(33885862);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33885862 /* call FUN_020B28D8 */)) return;
        Seg_2050ED4: // block 33885862
            Scheduler.Cycles += CPUTiming.FetchCycles(33885856, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33885972);
            // With R4 = 2, this reads the signed byte at R5 + 2, and R4 keeps that index for the
            // later reads.
            ctx.R5 = 35256270;
            uint w1 = 1u << 1;
            ctx.N = (int)w1 < 0; ctx.Z = w1 == 0; ctx.R4 = (w1);
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33885976);
            ctx.R1 = 34593902;
            ctx.R0 = ctx.R13 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34285784, true);
            ctx.R14 = (33885877u); // next insn address as LR, for the routine's return
            Recomp.PushActiveCall(33885876);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33885876 /* call FUN_020B28D8 */)) return;
        Seg_2050EFC: // block 33885876
            Scheduler.Cycles += CPUTiming.FetchCycles(33885856, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33885980);
            // R7 serves two calls: this one gets the unsigned halfword at R7, the next one the
            // halfword at R7 + 2.
            ctx.R7 = 35256280;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33885984);
            ctx.R1 = 34593909;
            ctx.R2 = Loads.Halfword(ctx.R7);
            ctx.R0 = ctx.R13 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34285784, true);
            ctx.R14 = (33885889u); // next insn address as LR, for the routine's return
            Recomp.PushActiveCall(33885888);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33885888 /* call FUN_020B28D8 */)) return;
        Seg_2050F0E: // block 33885888
            Scheduler.Cycles += CPUTiming.FetchCycles(33885888, 5, true);
            ctx.R2 = Loads.Halfword(ctx.R7 + 2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33885988);
            ctx.R1 = 34593919;
            ctx.R0 = ctx.R13 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34285784, true);
            ctx.R14 = (33885899u); // next insn address as LR, for the routine's return
            Recomp.PushActiveCall(33885898);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33885898 /* call FUN_020B28D8 */)) return;
        Seg_2050F28: // block 33885898
            Scheduler.Cycles += CPUTiming.FetchCycles(33885888, 8, true);
            // Rereads the byte at R5 + 2 and uses it as an index into 4-byte table entries.
            // Shifting left by 2 scales it, and C takes bit 30, the last bit shifted out. Index 3
            // gives offset 12, and index -1 gives 0xFFFFFFFC, reaching 4 bytes below the base.
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33885992);
            ctx.R1 = 34593927;
            ctx.R0 = ctx.R13 + 16u;
            uint w2 = ctx.R2 << 2;
            ctx.N = (int)w2 < 0; ctx.Z = w2 == 0; ctx.C = (ctx.R2 & 0x40000000) != 0; ctx.R3 = (w2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33885996);
            ctx.R2 = 34591792;
            ctx.R2 = Loads.SignedHalfword(ctx.R2 + ctx.R3);
            Scheduler.Cycles += CPUTiming.JumpCycles(34285784, true);
            ctx.R14 = (33885915u); // next insn address as LR, for the routine's return
            Recomp.PushActiveCall(33885914);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33885914 /* call FUN_020B28D8 */)) return;
        Seg_2050F54: // block 33885914
            Scheduler.Cycles += CPUTiming.FetchCycles(33885888, 3, true) + CPUTiming.FetchCycles(33885920, 5, true);
            // This uses the same index and scaling with a base 2 higher, so it passes the signed
            // halfword at offset 2 of the same 4-byte entry.
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33886000);
            ctx.R1 = 34593937;
            ctx.R0 = ctx.R13 + 16u;
            uint w3 = ctx.R2 << 2;
            ctx.N = (int)w3 < 0; ctx.Z = w3 == 0; ctx.C = (ctx.R2 & 0x40000000) != 0; ctx.R3 = (w3);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33886004);
            ctx.R2 = 34591794;
            ctx.R2 = Loads.SignedHalfword(ctx.R2 + ctx.R3);
            Scheduler.Cycles += CPUTiming.JumpCycles(34285784, true);
            ctx.R14 = (33885931u); // next insn address as LR, for the routine's return
            Recomp.PushActiveCall(33885930);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33885930 /* call FUN_020B28D8 */)) return;
        Seg_2050F7C: // block 33885930
            Scheduler.Cycles += CPUTiming.FetchCycles(33885920, 5, true);
            // Passes the signed byte at R6 + 2, the byte after the one at R6 + 1 that went to the
            // first FUN_020B28D8 call.
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R6 + ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33886008);
            ctx.R1 = 34593945;
            ctx.R0 = ctx.R13 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34285784, true);
            ctx.R14 = (33885941u); // next insn address as LR, for the routine's return
            Recomp.PushActiveCall(33885940);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33885940 /* call FUN_020B28D8 */)) return;
        Seg_2050F96: // block 33885940
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33885920, 5, true);
            // R0 gets the entry argument from sp+4. A two-word load with write-back then reads R1
            // and R2 from sp+20 and sp+24, inside the buffer passed to the earlier calls, and
            // leaves R3 = sp+28.
            ctx.R3 = ctx.R13 + 20u;
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            uint loadBase = ctx.R3;
            ctx.R1 = Memory.Read32(loadBase);
            ctx.R2 = Memory.Read32(loadBase + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(loadBase, 2, false);
            ctx.R3 = (loadBase + 8u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34233132, true);
            ctx.R14 = (33885951u); // next insn address as LR, for the routine's return
            Recomp.PushActiveCall(33885950);
            Funcs.FUN_020A5B2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33885950 /* call FUN_020A5B2C */)) return;
        Seg_2050FA0: // block 33885950
            Scheduler.Cycles += CPUTiming.FetchCycles(33885920, 1, true) + CPUTiming.FetchCycles(33885952, 2, true);
            ctx.R0 = ctx.R13 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34284896, true);
            ctx.R14 = (33885957u); // next insn address as LR, for the routine's return
            Recomp.PushActiveCall(33885956);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33885956 /* call FUN_020B2560 */)) return;
        Seg_2050FB0: // block 33885956
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33885952, 3, true);
            // Sets the result R0 = 1, then restores R4–R7 from the frame, so the bases held in
            // them above are not seen by the caller.
            uint v15 = (1u << 0);
            ctx.N = (int)v15 < 0; ctx.Z = v15 == 0; ctx.R0 = (v15);
            ctx.R13 = ctx.R13 + 28u;
            uint popBase = ctx.R13;
            ctx.R4 = Memory.Read32(popBase);
            ctx.R5 = Memory.Read32(popBase + 4u);
            ctx.R6 = Memory.Read32(popBase + 8u);
            ctx.R7 = Memory.Read32(popBase + 12u);
            uint returnAddress = Memory.Read32(popBase + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 5, false);
            ctx.R13 = (popBase + 20u);
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
            if ((returnAddress & ~1u) != mark)
            {
                // Only masked addresses from 33885826 to 33886011 throw; this span includes the
                // addresses passed to ReadWordCycles above, from 33885964 to 33886008.
                if ((returnAddress & ~1u) - 33885826u < 186u)
                    throw Recomp.JumpError("FUN_02050E80", 33885960u, returnAddress);
                uint savedRa = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, savedRa, mark);
            }
            // A popped address with bit 0 set gives 1 << 5 = 0x20 and sets T; with bit 0 clear, T
            // is cleared.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (returnAddress & 1u) << 5, 255);
            return;
        }
    }
}
