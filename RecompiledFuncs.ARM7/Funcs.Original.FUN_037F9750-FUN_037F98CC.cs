using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using NTRModern.ARM7;
using LibRecomp;
using LibRecomp.ARM7;
using static NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Emulates one ARM7 routine against the shared context. It pushes R3 and R14, inspects
            /// status halfwords reached through two pointers read from fixed addresses, and may
            /// advance or reset a halfword counter. It may also copy a halfword and write a value,
            /// then calls FUN_027EBAC0 unless one of two bit tests fails. Finally it pops the frame
            /// and returns through the saved R14, charging cycles to the ARM7 scheduler throughout,
            /// with extra cycles on each taken branch.
            /// </summary>
            public static void FUN_037F9750(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037f9750);
                // Return address with bit 0 cleared; the epilogue compares the popped R14 against
                // this to tell a normal return from a jump elsewhere.
                uint entryReturn = (ctx.R14) & 0xFFFFFFFE;
                // When a resume is pending, control re-enters at the label whose address
                // TakePendingResume accepts, skipping the prologue so the frame pushed on the
                // earlier entry is popped by the same epilogue; each of these eight labels also
                // appears as a case in the epilogue's switch.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x037f97b4u)){ goto L_037f97b4;}
                    if (Recomp.TakePendingResume(0x037f97c8u)){ goto L_037f97c8;}
                    if (Recomp.TakePendingResume(0x037f97dcu)){ goto L_037f97dc;}
                    if (Recomp.TakePendingResume(0x037f9804u)){ goto L_037f9804;}
                    if (Recomp.TakePendingResume(0x037f9844u)){ goto L_037f9844;}
                    if (Recomp.TakePendingResume(0x037f9890u)){ goto L_037f9890;}
                    if (Recomp.TakePendingResume(0x037f98a4u)){ goto L_037f98a4;}
                    if (Recomp.TakePendingResume(0x037f98a8u)){ goto L_037f98a8;}
                }
                NTRModern.ARM7.Scheduler.Cycles += 46;
                Recomp.NoteBlock(ctx, 0x037f9750);
                // Events that are due are handled before the body runs, so the scheduler is
                // brought up to date on every fresh entry.
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x037f9750);
                }
                // Prologue: stores R3 at SP-8 and R14 at SP-4 and lowers SP by 8; the epilogue
                // reads both back from the same offsets, so code in between must leave SP where
                // this sets it.
                uint sp = ctx.R13;
                uint R13p = (sp) - 8;
                Write32((R13p), (ctx.R3));
                Write32(((R13p) + 0x4), (ctx.R14));
                NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(R13p, 2);
                ctx.R13 = (sp) - 8;
                // R0 holds an address where a base pointer is stored; the base is dereferenced
                // through it again after the counter logic rather than kept in a register.
                ctx.R0 = Loads.Word(0x037f98b0u);
                ctx.R14 = Loads.Word(0x037f98b4u);
                ctx.R3 = Loads.Word(ctx.R0);
                ctx.R1 = (uint)4;
                // Writes 4 to the halfword at the second fixed pointer before any test, so this
                // store happens on every path from the entry.
                Write16(ctx.R14, (ushort)(ctx.R1));
                ctx.R1 = Loads.Word(ctx.R0);
                // R2 ends up as the halfword at that pointer plus 0x198; nothing overwrites it
                // before the 0x60 test further down, so that test sees this early value on every
                // path from the prologue.
                ctx.R2 = (ctx.R14) + 0x198;
                ctx.R1 = (ctx.R1) + 0x600;
                ctx.R12 = Loads.Halfword(((ctx.R1) + 0x94));
                // R1 becomes base+0x4DC (0xDC plus 0x400) and R12 becomes base+0x42C; the halfword
                // at R1+2 is the counter handled at L_037f9804, and R12 starts three halfwords
                // spaced 20 bytes apart.
                ctx.R1 = (ctx.R3) + 0xdc;
                ctx.R3 = (ctx.R3) + 0x2c;
                ctx.R2 = Loads.Halfword((ctx.R2));
                var sinc0 = ((ctx.R12) & 0x8);
                ctx.Z = (((sinc0) == 0));
                ctx.R1 = (ctx.R1) + 0x400;
                ctx.R12 = (ctx.R3) + 0x400;
                // Either bit 3 of the halfword at base+0x694 or bit 10 (0x400) of R2 being clear
                // skips all counter logic and goes straight to the final checks.
                if (((sinc0) == 0)) { NTRModern.ARM7.Scheduler.Cycles += 4; goto L_037f9844; }
                NTRModern.ARM7.Scheduler.Cycles += 4;
                var sinc1 = ((ctx.R2) & 0x400);
                ctx.Z = (((sinc1) == 0));
                ctx.C = false;
                if (((sinc1) == 0)) { NTRModern.ARM7.Scheduler.Cycles += 4; goto L_037f9844; }
                NTRModern.ARM7.Scheduler.Cycles += 8;
                // R14 is reused to hold a mask halfword; its bits 0, 2 and 3 select which of the
                // halfwords at R12, R12+20 and R12+40 are checked.
                ctx.R14 = Loads.Halfword(((ctx.R14) + 0xa0));
                var sinc2 = ((ctx.R14) & 0x1);
                ctx.Z = (((sinc2) == 0));
                if (((sinc2) == 0)) { NTRModern.ARM7.Scheduler.Cycles += 4; }
                else
                {
                    NTRModern.ARM7.Scheduler.Cycles += 8;
                    ctx.R3 = Loads.Halfword((ctx.R12));
                    var subc0 = ctx.R3;
                    var subc1 = (uint)0;
                    var subc2 = (subc0) - (subc1);
                    ctx.Z = (((subc2) == 0));
                    ctx.C = ((subc0) >= (subc1));
                    ctx.V = (int)((((subc0) ^ (subc1)) & ((subc0) ^ (subc2))) & 0x80000000) != 0;
                    // Any selected halfword that is nonzero sends control to the counter
                    // increment. For example, mask 0x5 with R12's halfword 0 and R12+20's halfword
                    // 7 falls through to the bit-2 check and branches there.
                    if (!((subc2) == 0)) { NTRModern.ARM7.Scheduler.Cycles += 4; goto L_037f9804; }
                }
            L_037f97b4:
                NTRModern.ARM7.Scheduler.Cycles += 4;
                var sinc3 = ((ctx.R14) & 0x4);
                ctx.Z = (((sinc3) == 0));
                if (((sinc3) == 0)) { NTRModern.ARM7.Scheduler.Cycles += 4; }
                else
                {
                    NTRModern.ARM7.Scheduler.Cycles += 8;
                    ctx.R3 = Loads.Halfword(((ctx.R12) + 20));
                    var subc3 = ctx.R3;
                    var subc4 = (uint)0;
                    var subc5 = (subc3) - (subc4);
                    ctx.Z = (((subc5) == 0));
                    ctx.C = ((subc3) >= (subc4));
                    ctx.V = (int)((((subc3) ^ (subc4)) & ((subc3) ^ (subc5))) & 0x80000000) != 0;
                    if (!((subc5) == 0)) { NTRModern.ARM7.Scheduler.Cycles += 4; goto L_037f9804; }
                }
            L_037f97c8:
                NTRModern.ARM7.Scheduler.Cycles += 4;
                var sinc4 = ((ctx.R14) & 0x8);
                ctx.Z = (((sinc4) == 0));
                if (((sinc4) == 0)) { NTRModern.ARM7.Scheduler.Cycles += 4; }
                else
                {
                    NTRModern.ARM7.Scheduler.Cycles += 8;
                    ctx.R3 = Loads.Halfword(((ctx.R12) + 40));
                    var subc6 = ctx.R3;
                    var subc7 = (uint)0;
                    var subc8 = (subc6) - (subc7);
                    ctx.Z = (((subc8) == 0));
                    ctx.C = ((subc6) >= (subc7));
                    ctx.V = (int)((((subc6) ^ (subc7)) & ((subc6) ^ (subc8))) & 0x80000000) != 0;
                    if (!((subc8) == 0)) { NTRModern.ARM7.Scheduler.Cycles += 4; goto L_037f9804; }
                }
            L_037f97dc:
                NTRModern.ARM7.Scheduler.Cycles += 24;
                // Reached when no selected halfword was nonzero; bit 0 of the halfword at a
                // further stored address decides between the increment path (set) and the reset
                // below (clear).
                ctx.R3 = Loads.Word(0x037f98b8u);
                ctx.R3 = Loads.Halfword((ctx.R3));
                var sinc5 = ((ctx.R3) & 0x1);
                ctx.Z = (((sinc5) == 0));
                // These conditional steps share one bit-0-clear condition. They write 0 and then
                // 32768 to the halfword at the address stored at 0x037f98bc, clear the counter at
                // R1+2, and skip the increment.
                if (((sinc5) == 0)) { NTRModern.ARM7.Scheduler.Cycles += 2; ctx.R12 = Loads.Word(0x037f98bcu); }
                if (((sinc5) == 0)) { ctx.R14 = (uint)0; }
                if (((sinc5) == 0)) { Write16((ctx.R12), (ushort)(ctx.R14)); }
                if (((sinc5) == 0)) { ctx.R3 = (uint)32768; }
                if (((sinc5) == 0)) { Write16((ctx.R12), (ushort)(ctx.R3)); }
                if (((sinc5) == 0)) { Write16(((ctx.R1) + 0x2), (ushort)(ctx.R14)); }
                if (((sinc5) == 0)) { NTRModern.ARM7.Scheduler.Cycles += 4; goto L_037f9844; }
            L_037f9804:
                NTRModern.ARM7.Scheduler.Cycles += 12;
                // The counter is incremented before the test, which uses its old value. The reset
                // branch runs only when the old value is above 12 (unsigned). Starting from 0,
                // successive passes see old values 0 to 13, so the fourteenth pass resets it to 0.
                ctx.R12 = Loads.Halfword(((ctx.R1) + 0x2));
                ctx.R3 = (ctx.R12) + 0x1;
                Write16(((ctx.R1) + 0x2), (ushort)(ctx.R3));
                var subc9 = ctx.R12;
                var subc10 = (uint)12;
                var subc11 = (subc9) - (subc10);
                var sinc6 = (((subc9) - (subc10)) == 0);
                ctx.Z = (((subc11) == 0));
                ctx.C = ((subc9) >= (subc10));
                ctx.V = (int)((((subc9) ^ (subc10)) & ((subc9) ^ (subc11))) & 0x80000000) != 0;
                if (((sinc6) || (!ctx.C))) { NTRModern.ARM7.Scheduler.Cycles += 4; }
                else
                {
                    NTRModern.ARM7.Scheduler.Cycles += 28;
                    // On reset the counter is cleared and the same 0-then-32768 pair is written as
                    // on the other path. The halfword at base+0x3FE is then incremented, so it
                    // counts resets taken here.
                    ctx.R3 = Loads.Word(0x037f98bcu);
                    ctx.R12 = (uint)0;
                    Write16(((ctx.R1) + 0x2), (ushort)(ctx.R12));
                    Write16((ctx.R3), (ushort)(ctx.R12));
                    ctx.R1 = (uint)32768;
                    Write16((ctx.R3), (ushort)(ctx.R1));
                    ctx.R1 = Loads.Word(ctx.R0);
                    ctx.R1 = (ctx.R1) + 0x300;
                    ctx.R3 = Loads.Halfword(((ctx.R1) + 0xfe));
                    ctx.R3 = (ctx.R3) + 0x1;
                    Write16(((ctx.R1) + 0xfe), (ushort)(ctx.R3));
                }
            L_037f9844:
                NTRModern.ARM7.Scheduler.Cycles += 14;
                // The base is reloaded through R0, which still holds the stored-pointer address on
                // every path from the prologue.
                ctx.R0 = Loads.Word((ctx.R0));
                ctx.R0 = (ctx.R0) + 0x600;
                ctx.R0 = Loads.Halfword(((ctx.R0) + 0x94));
                var sinc7 = ((ctx.R0) & 0x1);
                ctx.N = (int)(sinc7) < 0;
                ctx.Z = (((sinc7) == 0));
                // If bit 0 of the halfword at base+0x694 is clear, or R2 has neither bit 5 nor bit
                // 6 set, the call to FUN_027EBAC0 is skipped and control goes straight to the
                // epilogue.
                if (((sinc7) == 0)) { NTRModern.ARM7.Scheduler.Cycles += 4; goto L_037f98a8; }
                NTRModern.ARM7.Scheduler.Cycles += 4;
                var sinc8 = ((ctx.R2) & 0x60);
                ctx.N = (int)(sinc8) < 0;
                ctx.Z = (((sinc8) == 0));
                if (((sinc8) == 0)) { NTRModern.ARM7.Scheduler.Cycles += 4; goto L_037f98a8; }
                NTRModern.ARM7.Scheduler.Cycles += 20;
                ctx.R2 = Loads.Word(0x037f98c0u);
                ctx.R1 = Loads.Halfword((ctx.R2));
                ctx.R0 = Loads.Halfword(((ctx.R2) - 2));
                // Subtracting 0x4000 and adding the sign bit before the arithmetic shift halves
                // the signed difference, rounding toward zero. For example, 0x4005 gives 5, then
                // 2; 0x3FFF gives -1, then 0 after adding the sign bit, then 0.
                ctx.R0 = (ctx.R0) - 0x4000;
                ctx.R0 = (ctx.R0) + ((ctx.R0) >> 31);
                var subc12 = ctx.R1;
                var subc13 = (uint)((int)ctx.R0 >> 1);
                var subc14 = (subc12) - (subc13);
                ctx.N = (int)(subc14) < 0;
                ctx.Z = (((subc14) == 0));
                ctx.C = ((subc12) >= (subc13));
                ctx.V = (int)((((subc12) ^ (subc13)) & ((subc12) ^ (subc14))) & 0x80000000) != 0;
                // N equal to V means the signed comparison found R1 at or above the half, which
                // falls into the copy at L_037f9890. For example, R2-2 holding 0x4010 gives 8, and
                // an R1 of 10 takes that path.
                if (ctx.N == ctx.V) { NTRModern.ARM7.Scheduler.Cycles += 4; }
                else
                {
                    // A second half, from the halfword at R2-4, is tested only when R1 is below
                    // the first half. R1 at or above it skips the copy and only makes the call,
                    // while R1 below both halves also falls into the copy.
                    NTRModern.ARM7.Scheduler.Cycles += 12;
                    ctx.R0 = Loads.Halfword(((ctx.R2) - 4));
                    ctx.R0 = (ctx.R0) - 0x4000;
                    ctx.R0 = (ctx.R0) + ((ctx.R0) >> 31);
                    var subc15 = ctx.R1;
                    var subc16 = (uint)((int)ctx.R0 >> 1);
                    var subc17 = (subc15) - (subc16);
                    ctx.N = (int)(subc17) < 0;
                    ctx.Z = (((subc17) == 0));
                    ctx.C = ((subc15) >= (subc16));
                    ctx.V = (int)((((subc15) ^ (subc16)) & ((subc15) ^ (subc17))) & 0x80000000) != 0;
                    if (ctx.N == ctx.V) { NTRModern.ARM7.Scheduler.Cycles += 4; goto L_037f98a4; }
                }
            L_037f9890:
                NTRModern.ARM7.Scheduler.Cycles += 16;
                ctx.R2 = Loads.Word(0x037f98c4u);
                ctx.R0 = Loads.Word(0x037f98c8u);
                // Copies the halfword at the address stored at 0x037f98c4 to that address minus 4,
                // and stores the low 16 bits of the word at 0x037f98c8 at that address minus 42.
                ctx.R1 = Loads.Halfword((ctx.R2));
                Write16(((ctx.R2) - 4), (ushort)(ctx.R1));
                Write16(((ctx.R2) - 42), (ushort)(ctx.R0));
            L_037f98a4:
                NTRModern.ARM7.Scheduler.Cycles += 2;
                NTRModern.ARM7.Scheduler.Cycles += 22;
                // R14 is set to the address after the call, and the call is registered as active.
                // If an unwind is under way and cannot resume here, the method returns at once
                // instead of running its epilogue.
                ctx.R14 = 0x037f98a8;
                Recomp.PushActiveCall(0x037f98a8);
                Funcs.FUN_027EBAC0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037f98a8)) {return;}
            L_037f98a8:
                NTRModern.ARM7.Scheduler.Cycles += 6;
                // Epilogue: pops R3 and R14 from the frame and raises SP by 8, then charges jump
                // cycles based on the popped address and its bit 0.
                uint sp0 = ctx.R13;
                var R13p1 = sp0;
                ctx.R3 = Read32(R13p1);
                ctx.R14 = Read32((R13p1) + 0x4);
                NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(R13p1, 2);
                ctx.R13 = (sp0) + 8;
                var jc0 = ctx.R14;
                NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(jc0, ((jc0 & 1) != 0));
                // A popped address other than entryReturn is handled here. Known labels are jumped
                // to directly, and other addresses from 0x037f9752 to 0x037f98af raise a jump
                // error (0x037f9760 gives 0xE, within 0x15D). Anything else, including 0x037f9750
                // whose difference wraps to a huge unsigned value, goes through IndirectJump and
                // TailJump.
                if ((jc0 & ~(uint)1) != entryReturn)
                {
                    switch (jc0 & ~(uint)1){
                        case 0x037f97b4: goto L_037f97b4;
                        case 0x037f97c8: goto L_037f97c8;
                        case 0x037f97dc: goto L_037f97dc;
                        case 0x037f9804: goto L_037f9804;
                        case 0x037f9844: goto L_037f9844;
                        case 0x037f9890: goto L_037f9890;
                        case 0x037f98a4: goto L_037f98a4;
                        case 0x037f98a8: goto L_037f98a8;
                        default:
                        if ((jc0 & ~(uint)1) - 0x037f9752 <= 0x15d)
                        throw Recomp.JumpError("FUN_037F9750", 0x037f98ac, jc0);
                        break;
                    }
                    uint jl = ctx.R14;
                    Recomp.IndirectJump(ctx, jc0);
                    Recomp.TailJump(ctx, jl, entryReturn);
                }
                // On a normal return the CPSR T bit (bit 5) is set from bit 0 of R14, so returning
                // to an odd address selects Thumb state.
                ctx.WriteCPSR(((ctx.CPSR) & ~0x00000020u) | (((uint)(ctx.R14) & 1) << 5), 0xFF);
            }
            /// <summary>
            /// Emulates a second ARM7 routine. It pushes R4-R8 and R14, writes 2 to a halfword at a
            /// fixed pointer, then picks a handler from the halfword at base+0x34C and from bits
            /// 8-11 of the halfword at R0+0xA8. Each handler leaves through a helper followed by
            /// TailJump rather than through an epilogue in this method.
            /// </summary>
            public static void FUN_037F98CC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037f98cc);
                uint entryReturn = (ctx.R14) & 0xFFFFFFFE;
                // Nine resume points, one per label below; a resumed entry starts with registers
                // as the context holds them, not as the prologue would set them.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x037f9908u)){ goto L_037f9908;}
                    if (Recomp.TakePendingResume(0x037f990cu)){ goto L_037f990c;}
                    if (Recomp.TakePendingResume(0x037f9930u)){ goto L_037f9930;}
                    if (Recomp.TakePendingResume(0x037f9940u)){ goto L_037f9940;}
                    if (Recomp.TakePendingResume(0x037f995cu)){ goto L_037f995c;}
                    if (Recomp.TakePendingResume(0x037f9960u)){ goto L_037f9960;}
                    if (Recomp.TakePendingResume(0x037f999cu)){ goto L_037f999c;}
                    if (Recomp.TakePendingResume(0x037f99f0u)){ goto L_037f99f0;}
                    if (Recomp.TakePendingResume(0x037f9a3cu)){ goto L_037f9a3c;}
                }
                NTRModern.ARM7.Scheduler.Cycles += 38;
                Recomp.NoteBlock(ctx, 0x037f98cc);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x037f98cc);
                }
                // Saves R4, R5, R6, R7, R8 and R14 in 24 bytes below SP; no code in this method
                // pops them again.
                uint sp = ctx.R13;
                uint R13p = (sp) - 24;
                Write32((R13p), (ctx.R4));
                Write32(((R13p) + 0x4), (ctx.R5));
                Write32(((R13p) + 0x8), (ctx.R6));
                Write32(((R13p) + 0xc), (ctx.R7));
                Write32(((R13p) + 0x10), (ctx.R8));
                Write32(((R13p) + 0x14), (ctx.R14));
                NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(R13p, 6);
                ctx.R13 = (sp) - 24;
                // R6 keeps the address of the stored base pointer for the whole method, and later
                // steps reload the base through it. R5 keeps the value 2 for a later write.
                ctx.R6 = Loads.Word(0x037f9b00u);
                ctx.R0 = Loads.Word(0x037f9b04u);
                ctx.R1 = Loads.Word(ctx.R6);
                ctx.R5 = (uint)2;
                Write16(ctx.R0, (ushort)(ctx.R5));
                ctx.R2 = Loads.Word(ctx.R6);
                ctx.R1 = (ctx.R1) + 0x2c;
                ctx.R2 = (ctx.R2) + 0x300;
                ctx.R2 = Loads.Halfword(((ctx.R2) + 0x4c));
                // R7 becomes base+0x42C, the block most later offsets are taken from; R4 is zeroed
                // and later serves as the value written to clear a halfword.
                ctx.R7 = (ctx.R1) + 0x400;
                var subc0 = ctx.R2;
                var subc1 = (uint)0x12;
                var subc2 = (subc0) - (subc1);
                ctx.N = (int)(subc2) < 0;
                ctx.Z = (((subc2) == 0));
                ctx.C = ((subc0) >= (subc1));
                ctx.V = (int)((((subc0) ^ (subc1)) & ((subc0) ^ (subc2))) & 0x80000000) != 0;
                ctx.R4 = (uint)0;
                // Only a halfword at base+0x34C equal to 0x12 takes the FUN_027EFFD0 path; any
                // other value goes to the bit-field dispatch.
                if (!((subc2) == 0)) { NTRModern.ARM7.Scheduler.Cycles += 4; goto L_037f990c; }
                NTRModern.ARM7.Scheduler.Cycles += 2;
                NTRModern.ARM7.Scheduler.Cycles += 22;
                ctx.R14 = 0x037f9908;
                Recomp.PushActiveCall(0x037f9908);
                Funcs.FUN_027EFFD0(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and cannot resume at 0x037f9908, the method returns
                // without running the exit helper.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037f9908)) {return;}
            L_037f9908:
                NTRModern.ARM7.Scheduler.Cycles += 2;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                // R14 is captured before static_1_037F9AF8 runs and passed with entryReturn to
                // TailJump; every other exit in this method follows the same pattern.
                uint jc0 = ctx.R14;
                Funcs.static_1_037F9AF8(ctx);
                Recomp.TailJump(ctx, jc0, entryReturn);
                return;
            L_037f990c:
                NTRModern.ARM7.Scheduler.Cycles += 10;
                // R0 is still the fixed pointer loaded after the prologue, so this reads the
                // halfword at that address plus 0xA8. Its bits 8-11 pick the case: 0x300 goes to
                // L_037f9930, 0x800 to L_037f9960, 0xB00 to L_037f999c, and anything else exits
                // through static_1_037F9A8C. For example, 0x0B42 masks to 0xB00.
                ctx.R1 = Loads.Halfword(((ctx.R0) + 0xa8));
                ctx.R8 = (ctx.R1) & 0xf00;
                var subc3 = ctx.R8;
                var subc4 = (uint)0x300;
                var subc5 = (subc3) - (subc4);
                ctx.Z = (((subc5) == 0));
                ctx.C = ((subc3) >= (subc4));
                ctx.V = (int)((((subc3) ^ (subc4)) & ((subc3) ^ (subc5))) & 0x80000000) != 0;
                if (((subc5) == 0)) { NTRModern.ARM7.Scheduler.Cycles += 4; }
                else
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    var subc6 = (ctx.R8) - ((uint)0x800);
                    ctx.Z = (((subc6) == 0));
                    if (((subc6) == 0)) { NTRModern.ARM7.Scheduler.Cycles += 4; goto L_037f9960; }
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    var subc7 = ctx.R8;
                    var subc8 = (uint)0xb00;
                    var subc9 = (subc7) - (subc8);
                    ctx.N = (int)(subc9) < 0;
                    ctx.Z = (((subc9) == 0));
                    ctx.C = ((subc7) >= (subc8));
                    ctx.V = (int)((((subc7) ^ (subc8)) & ((subc7) ^ (subc9))) & 0x80000000) != 0;
                    if (((subc9) == 0)) { NTRModern.ARM7.Scheduler.Cycles += 4; goto L_037f999c; }
                    NTRModern.ARM7.Scheduler.Cycles += 2;
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    uint jc1 = ctx.R14;
                    Funcs.static_1_037F9A8C(ctx);
                    Recomp.TailJump(ctx, jc1, entryReturn);
                    return;
                }
            L_037f9930:
                NTRModern.ARM7.Scheduler.Cycles += 8;
                // Bit 1 of the word at base+0x4B8 decides whether FUN_037FA474 is called before
                // the shared steps at L_037f9940.
                ctx.R0 = Loads.Word(((ctx.R7) + 0x8c));
                var sinc0 = ((ctx.R0) & 0x2);
                ctx.N = (int)(sinc0) < 0;
                ctx.Z = (((sinc0) == 0));
                if (((sinc0) == 0)) { NTRModern.ARM7.Scheduler.Cycles += 4; }
                else
                {
                    NTRModern.ARM7.Scheduler.Cycles += 2;
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    ctx.R14 = 0x037f9940;
                    Recomp.PushActiveCall(0x037f9940);
                    Funcs.FUN_037FA474(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037f9940)) {return;}
                }
            L_037f9940:
                NTRModern.ARM7.Scheduler.Cycles += 18;
                // The base is reloaded through R6 after the possible call, and the word at
                // base+0x55C is incremented as a 32-bit counter before FUN_037F84F4 is called with
                // R0 = 0 and R1 = 8.
                ctx.R3 = Loads.Word(ctx.R6);
                ctx.R0 = (uint)0;
                ctx.R2 = Loads.Word(((ctx.R3) + 0x55c));
                ctx.R1 = (uint)8;
                ctx.R2 = (ctx.R2) + 0x1;
                Write32(((ctx.R3) + 0x55c), (ctx.R2));
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 0x037f995c;
                Recomp.PushActiveCall(0x037f995c);
                Funcs.FUN_037F84F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037f995c)) {return;}
            L_037f995c:
                NTRModern.ARM7.Scheduler.Cycles += 2;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                uint jc2 = ctx.R14;
                Funcs.static_1_037F9A8C(ctx);
                Recomp.TailJump(ctx, jc2, entryReturn);
                return;
            L_037f9960:
                NTRModern.ARM7.Scheduler.Cycles += 40;
                // R1 takes the low byte of the halfword at offset 4 of the record pointed to from
                // R7+0x44; the shifts left and right by 16 leave a value of at most 0xFF
                // unchanged.
                ctx.R1 = Loads.Word(((ctx.R7) + 0x44));
                ctx.R2 = Loads.Halfword(((ctx.R7) + 0x9e));
                ctx.R1 = Loads.Halfword(((ctx.R1) + 0x4));
                ctx.R1 = (ctx.R1) & 0xff;
                ctx.R1 = (ctx.R1) << 0x10;
                var subc10 = ctx.R2;
                var subc11 = (ctx.R1) >> 0x10;
                var subc12 = (subc10) - (subc11);
                ctx.N = (int)(subc12) < 0;
                ctx.Z = (((subc12) == 0));
                ctx.C = ((subc10) >= (subc11));
                ctx.V = (int)((((subc10) ^ (subc11)) & ((subc10) ^ (subc12))) & 0x80000000) != 0;
                // These four conditional steps run when the halfword at R7+0x9E is at most that
                // byte, compared unsigned. They write 2 (R5) to R0+0x9C before R0 is overwritten,
                // then increment the halfword at R7+0xA8. For example, 3 against 5 runs them,
                // while 6 against 5 does not.
                if (!((subc10) >= (subc11)) || ((subc12) == 0)) { Write16(((ctx.R0) + 0x9c), (ushort)(ctx.R5)); }
                if (!((subc10) >= (subc11)) || ((subc12) == 0)) { NTRModern.ARM7.Scheduler.Cycles += 2; ctx.R0 = Loads.Halfword(((ctx.R7) + 0xa8)); }
                if (!((subc10) >= (subc11)) || ((subc12) == 0)) { ctx.R0 = (ctx.R0) + 0x1; }
                if (!((subc10) >= (subc11)) || ((subc12) == 0)) { Write16(((ctx.R7) + 0xa8), (ushort)(ctx.R0)); }
                // Whatever the comparison gave, the halfword at offset 0x18 of the record pointed
                // to from R7+0x90 is incremented before the exit.
                ctx.R1 = Loads.Word(((ctx.R7) + 0x90));
                ctx.R0 = Loads.Halfword(((ctx.R1) + 0x18));
                ctx.R0 = (ctx.R0) + 0x1;
                Write16(((ctx.R1) + 0x18), (ushort)(ctx.R0));
                NTRModern.ARM7.Scheduler.Cycles += 4;
                uint jc3 = ctx.R14;
                Funcs.static_1_037F9A8C(ctx);
                Recomp.TailJump(ctx, jc3, entryReturn);
                return;
            L_037f999c:
                NTRModern.ARM7.Scheduler.Cycles += 30;
                // The low 16 bits of the word at 0x037f9b08 are written to two adjacent halfwords
                // at one stored address, to R0+0x23C, and to a second stored address; R3 keeps the
                // full word for the comparison below.
                ctx.R3 = Loads.Word(0x037f9b08u);
                ctx.R2 = Loads.Word(0x037f9b0cu);
                ctx.R1 = Loads.Word(0x037f9b10u);
                Write16((ctx.R2), (ushort)(ctx.R3));
                Write16(((ctx.R2) + 0x2), (ushort)(ctx.R3));
                ctx.R0 = (ctx.R0) + 0x23c;
                Write16((ctx.R0), (ushort)(ctx.R3));
                Write16((ctx.R1), (ushort)(ctx.R3));
                ctx.R0 = Loads.Halfword(((ctx.R7) + 0x3c));
                var subc13 = ctx.R0;
                var subc14 = (uint)0;
                var subc15 = (subc13) - (subc14);
                ctx.Z = (((subc15) == 0));
                // If the halfword at R7+0x3C is zero, or the record's halfword at 0x22 differs
                // from R3, the clearing step is skipped and control falls into L_037f99f0.
                if (((subc15) == 0)) { NTRModern.ARM7.Scheduler.Cycles += 4; }
                else
                {
                    NTRModern.ARM7.Scheduler.Cycles += 12;
                    ctx.R1 = Loads.Word(((ctx.R7) + 0x44));
                    ctx.R0 = Loads.Halfword(((ctx.R1) + 0x22));
                    var subc16 = (ctx.R0) - (ctx.R3);
                    ctx.Z = (((subc16) == 0));
                    if (!((subc16) == 0)) { NTRModern.ARM7.Scheduler.Cycles += 4; }
                    else
                    {
                        NTRModern.ARM7.Scheduler.Cycles += 14;
                        ctx.R0 = Loads.Halfword(((ctx.R1) + 0x4));
                        var subc17 = ctx.R0;
                        var subc18 = (uint)0;
                        var subc19 = (subc17) - (subc18);
                        ctx.Z = (((subc19) == 0));
                        // If the record's halfword at offset 4 is nonzero, it is cleared with R4,
                        // which is zero on the path from the prologue. The halfword at R7+0x98 is
                        // then copied to the record's offset 2.
                        if (!((subc19) == 0)) { Write16(((ctx.R1) + 0x4), (ushort)(ctx.R4)); }
                        if (!((subc19) == 0)) { NTRModern.ARM7.Scheduler.Cycles += 2; ctx.R1 = Loads.Halfword(((ctx.R7) + 0x98)); }
                        if (!((subc19) == 0)) { NTRModern.ARM7.Scheduler.Cycles += 2; ctx.R0 = Loads.Word(((ctx.R7) + 0x44)); }
                        if (!((subc19) == 0)) { Write16(((ctx.R0) + 0x2), (ushort)(ctx.R1)); }
                    }
                }
            L_037f99f0:
                NTRModern.ARM7.Scheduler.Cycles += 22;
                ctx.R0 = Loads.Word(((ctx.R7) + 0x44));
                ctx.R2 = Loads.Word(((ctx.R7) + 0x90));
                // R1 holds the record's halfword at offset 2, which may have just been written
                // above; values 0 and 1 skip straight to the final bit test.
                ctx.R1 = Loads.Halfword(((ctx.R0) + 0x2));
                ctx.R0 = Loads.Halfword(((ctx.R7) + 0x98));
                var subc20 = ctx.R1;
                var subc21 = (uint)1;
                var subc22 = (subc20) - (subc21);
                ctx.Z = (((subc22) == 0));
                ctx.C = ((subc20) >= (subc21));
                ctx.V = (int)((((subc20) ^ (subc21)) & ((subc20) ^ (subc22))) & 0x80000000) != 0;
                // R2 becomes the address 0x1A into the record pointed to from R7+0x90, and R0
                // holds the halfword at R7+0x98; neither is changed again before control leaves
                // through the exit helpers.
                ctx.R2 = (ctx.R2) + 0x1a;
                if (!((subc20) >= (subc21)) || ((subc22) == 0)) { NTRModern.ARM7.Scheduler.Cycles += 4; goto L_037f9a3c; }
                NTRModern.ARM7.Scheduler.Cycles += 16;
                ctx.R3 = Loads.Word((ctx.R6));
                ctx.R3 = (ctx.R3) + 0x300;
                ctx.R3 = Loads.Halfword(((ctx.R3) + 0x3a));
                // Shifting left by 27 and right by 31 isolates bit 4 of the halfword at
                // base+0x33A; for example, 0x0010 shifted left by 27 is 0x80000000, giving 1. C
                // receives bit 30 of the shifted value, which is bit 3 of the halfword.
                ctx.R3 = (ctx.R3) << 0x1b;
                var subc23 = (ctx.R3) >> 0x1f;
                ctx.Z = (((subc23) == 0));
                ctx.C = (((ctx.R3) & 0x40000000) != 0);
                ctx.R3 = subc23;
                if (((subc23) == 0)) { NTRModern.ARM7.Scheduler.Cycles += 4; goto L_037f9a3c; }
                NTRModern.ARM7.Scheduler.Cycles += 16;
                ctx.R12 = Loads.Word(0x037f9b14u);
                ctx.R3 = Loads.Halfword((ctx.R12));
                var sinc1 = ((ctx.R3) & 0x1);
                ctx.Z = (((sinc1) == 0));
                // When bit 0 of the halfword at the address stored at 0x037f9b14 is clear, bit 0
                // of the halfword 0xF4 bytes past that address is flipped.
                if (((sinc1) == 0)) { NTRModern.ARM7.Scheduler.Cycles += 2; ctx.R3 = Loads.Halfword(((ctx.R12) + 0xf4)); }
                if (((sinc1) == 0)) { ctx.R3 = (ctx.R3) ^ 0x1; }
                if (((sinc1) == 0)) { Write16(((ctx.R12) + 0xf4), (ushort)(ctx.R3)); }
            L_037f9a3c:
                NTRModern.ARM7.Scheduler.Cycles += 14;
                ctx.R3 = Loads.Word((ctx.R6));
                ctx.R3 = (ctx.R3) + 0x600;
                // Bit 6 (0x40) of the halfword at base+0x694 picks the exit: clear goes through
                // static_1_037F9A8C, set goes through FUN_037F9A84. Both hand the captured R14 and
                // entryReturn to TailJump.
                ctx.R3 = Loads.Halfword(((ctx.R3) + 0x94));
                var sinc2 = ((ctx.R3) & 0x40);
                ctx.N = (int)(sinc2) < 0;
                ctx.Z = (((sinc2) == 0));
                if (((sinc2) == 0))
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    uint jc5 = ctx.R14;
                    Funcs.static_1_037F9A8C(ctx);
                    Recomp.TailJump(ctx, jc5, entryReturn);
                    return;
                }
                NTRModern.ARM7.Scheduler.Cycles += 2;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                uint jc4 = ctx.R14;
                Funcs.FUN_037F9A84(ctx);
                Recomp.TailJump(ctx, jc4, entryReturn);
            }
        }
    }
}
