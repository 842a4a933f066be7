/*
 * Runs five Thumb routines against a shared RecompContext. Each one reads and writes registers in
 * ctx and accesses memory through Memory and Loads. Each also adds its timing to Scheduler.Cycles
 * and lets due events run before its body. FUN_02029FB0 calls FUN_01FF98E8 with R1 = 0 and R2 =
 * 32, takes a node from a list through FUN_0202A028, then links that node to the structure in R0
 * and fills its fields. FUN_0202A038 stores three words and continues into FUN_0202A048, which
 * copies them into two further triples. FUN_0202A05C records an index in a fixed word and, when
 * the index changed, calls a function found through a table indexed by it.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02029FB0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02029FB0u);
            // LR at entry with the Thumb bit cleared. The epilogue compares the popped return
            // address with it to choose between a plain return and an indirect jump.
            uint _returnTarget = ctx.R14 & ~1u;
            // When execution resumes at one of the two call-return points, control goes straight
            // to the matching label and skips the prologue. The registers and stack must then
            // already hold the state they had at that call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02029FC2u)) goto __resume_02029FC2;
                if (Recomp.TakePendingResume(0x02029FCAu)) goto __resume_02029FCA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02029FA0u, 8, true) + CPUTiming.FetchCycles(0x02029FC0u, 1, true);
            Recomp.NoteBlock(ctx, 0x02029FB0u);
            // Scheduled events run once the cycle count reaches NextEvent, before any register or
            // memory change made by this routine.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02029FB0u);
            // Pushes R3–R7 and LR as a 24-byte frame, with the lowest register at the lowest
            // address. The epilogue pops the same six words in the same order.
            uint t8 = ctx.R13;
            uint t5 = unchecked(t8 - 24);
            Memory.Write32(t5 + 0, (uint)ctx.R3);
            Memory.Write32(t5 + 4, (uint)ctx.R4);
            Memory.Write32(t5 + 8, (uint)ctx.R5);
            Memory.Write32(t5 + 12, (uint)ctx.R6);
            Memory.Write32(t5 + 16, (uint)ctx.R7);
            Memory.Write32(t5 + 20, (uint)ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t5, 6, true);
            ctx.R13 = unchecked(t8 - 24);
            // Keeps the incoming arguments in callee-saved registers across both calls: R7 = R1,
            // R4 = R2, R5 = R0 and, below, R6 = R3.
            ctx.R7 = (uint)ctx.R1;
            ctx.R4 = (uint)ctx.R2;
            ctx.R5 = (uint)ctx.R0;
            ctx.R1 = 0;
            ctx.R2 = 32;
            // Adding 0 only copies R3 into R6 while setting N and Z from it and clearing C and V.
            uint t10 = (uint)ctx.R3;
            uint t11 = 0;
            uint t12 = unchecked(t10 + t11);
            ctx.N = (int)t12 < 0;
            ctx.Z = t12 == 0;
            ctx.C = t12 < t10;
            ctx.V = ((int)(((t10) ^ (t12)) & ((t11) ^ (t12))) < 0);
            ctx.R6 = t12;
            Scheduler.Cycles += 2;
            // LR gets the return address with the Thumb bit. If an unwind is in progress that
            // cannot resume here, this routine returns at once.
            ctx.R14 = 0x02029FC3u;
            Recomp.PushActiveCall(0x02029FC2u);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029FC2u)) return;

            __resume_02029FC2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02029FC0u, 4, true);
            // Second call: R0 = original R1 (the list owner) and R1 = R5 + 4, so FUN_0202A028
            // stores the node it takes into the word at R5 + 4.
            ctx.R0 = ctx.R7;
            uint t17 = ctx.R5;
            uint t19 = 4;
            uint t20 = unchecked(t17 + t19);
            ctx.N = (int)t20 < 0;
            ctx.Z = t20 == 0;
            ctx.C = t20 < t17;
            ctx.V = ((int)(((t17) ^ (t20)) & ((t19) ^ (t20))) < 0);
            ctx.R1 = t20;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A028u, true);
            ctx.R14 = 0x02029FCBu;
            Recomp.PushActiveCall(0x02029FCAu);
            Funcs.FUN_0202A028(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029FCAu)) return;

            __resume_02029FCA:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02029FC0u, 11, true) + CPUTiming.FetchCycles(0x02029FE0u, 16, true) + CPUTiming.FetchCycles(0x0202A000u, 16, true) + CPUTiming.FetchCycles(0x0202A020u, 1, true);
            // Sets bit 31 of the word at R5 + 12 and keeps bits 0–30: with R0 = 0x7FFFFFFF, R1
            // becomes 0x80000000 | (old & 0x7FFFFFFF). R7 = 0x3FFFFFFF and R3 = 3 are prepared for
            // the masks below.
            ctx.R1 = Loads.Word((uint)(ctx.R5 + 12));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202A024u);
            ctx.R0 = 2147483647;
            ctx.R2 = ctx.R1;
            ctx.R3 = 3;
            ctx.R7 = ctx.R0 >> 1;
            ctx.R2 = ctx.R2 & ctx.R0;
            ctx.R1 = ctx.R0 + 1;
            ctx.R1 = ctx.R1 | ctx.R2;
            Memory.Write32((uint)(ctx.R5 + 12), ctx.R1);
            ctx.R2 = ctx.R5;
            // Links the node N read from R5 + 4 back to this structure: N+0 = R5, N+4 = R5 + 16
            // and N+8 = original R2. R5 + 8 also gets original R2. N is reread from R5 + 4 before
            // each access.
            ctx.R1 = Loads.Word((uint)(ctx.R5 + 4));
            Memory.Write32((uint)(ctx.R5 + 8), (uint)ctx.R4);
            Memory.Write32(ctx.R1, ctx.R5);
            ctx.R1 = Loads.Word((uint)(ctx.R5 + 4));
            ctx.R2 = ctx.R2 + 16;
            Memory.Write32((uint)(ctx.R1 + 4), ctx.R2);
            ctx.R1 = Loads.Word((uint)(ctx.R5 + 4));
            // R3 becomes 0xC0000000, so N+12 keeps its top two bits and takes the low 30 bits of
            // original R3. For example, R3 = 0x40000010 with N+12 = 0xC0000000 gives 0xC0000010.
            ctx.R3 = ctx.R3 << 30;
            Memory.Write32((uint)(ctx.R1 + 8), (uint)ctx.R4);
            ctx.R2 = Loads.Word((uint)(ctx.R5 + 4));
            ctx.R7 = ctx.R7 & ctx.R6;
            ctx.R1 = Loads.Word((uint)(ctx.R2 + 12));
            ctx.R1 = ctx.R1 & ctx.R3;
            ctx.R1 = ctx.R1 | ctx.R7;
            Memory.Write32((uint)(ctx.R2 + 12), ctx.R1);
            ctx.R1 = Loads.Word((uint)(ctx.R5 + 4));
            // R3 - 1 = 0xBFFFFFFF clears bit 30 of N+12, and the following read-modify-write with
            // 0x7FFFFFFF clears bit 31. N+12 is left holding only the 30-bit value; in the example
            // above, 0x00000010.
            ctx.R2 = unchecked(ctx.R3 - 1);
            ctx.R7 = Loads.Word((uint)(ctx.R1 + 12));
            ctx.R2 = ctx.R2 & ctx.R7;
            Memory.Write32((uint)(ctx.R1 + 12), ctx.R2);
            ctx.R2 = Loads.Word((uint)(ctx.R5 + 4));
            ctx.R1 = Loads.Word((uint)(ctx.R2 + 12));
            ctx.R1 = ctx.R1 & ctx.R0;
            Memory.Write32((uint)(ctx.R2 + 12), ctx.R1);
            // R5 + 16 gets the node pointer, the same node whose +4 field points back at R5 + 16.
            ctx.R1 = Loads.Word((uint)(ctx.R5 + 4));
            Memory.Write32((uint)(ctx.R5 + 16), ctx.R1);
            // R3 << 1 overflows to 0x80000000, so the word at R5 + 28 gets bit 31 set and keeps
            // bits 0–30.
            ctx.R1 = Loads.Word((uint)(ctx.R5 + 28));
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R0 = ctx.R3 << 1;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write32((uint)(ctx.R5 + 28), ctx.R0);
            // R5 + 24 = original R2 + original R3 as a wrapping 32-bit sum. For example, R2 =
            // 0x02100000 and R3 = 0x40 give 0x02100040.
            uint t28 = ctx.R4;
            uint t30 = ctx.R6;
            uint t31 = unchecked(t28 + t30);
            ctx.N = (int)t31 < 0;
            ctx.Z = t31 == 0;
            ctx.C = t31 < t28;
            ctx.V = ((int)(((t28) ^ (t31)) & ((t30) ^ (t31))) < 0);
            ctx.R0 = t31;
            Memory.Write32((uint)(ctx.R5 + 24), ctx.R0);
            // Pops the frame: R3–R7 are restored, the saved LR becomes the return target and R13
            // returns to its value at entry.
            uint t34 = ctx.R13;
            uint t37 = t34;
            ctx.R3 = Memory.Read32(t37 + 0);
            ctx.R4 = Memory.Read32(t37 + 4);
            ctx.R5 = Memory.Read32(t37 + 8);
            ctx.R6 = Memory.Read32(t37 + 12);
            ctx.R7 = Memory.Read32(t37 + 16);
            uint _returnTarget_0 = Memory.Read32(t37 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t37, 6, false);
            ctx.R13 = unchecked(t34 + 24);
            Scheduler.Cycles += CPUTiming.JumpCycles(_returnTarget_0, (_returnTarget_0 & 1) != 0);
            // A popped address other than the entry LR that falls inside this routine's body
            // raises a jump error. Any other address goes through IndirectJump and then TailJump
            // with the caller's LR.
            if ((_returnTarget_0 & ~1u) != _returnTarget)
            {
                if ((_returnTarget_0 & ~1u) >= 0x02029FB2u && (_returnTarget_0 & ~1u) < 0x0202A028u) throw Recomp.JumpError("FUN_02029FB0", 0x0202A020u, _returnTarget_0);
                uint _caller = ctx.R14;
                Recomp.IndirectJump(ctx, _returnTarget_0);
                Recomp.TailJump(ctx, _caller, _returnTarget);
            }
            // The CPSR T bit (bit 5) is set from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_returnTarget_0 & 1u) << 5, 255);
        }

        /// <summary>
        /// Takes the first node from a singly linked list. With R0 as the owner, the head at R0+16
        /// is replaced by the head's word at +4 and the count at R0+4 is decremented. The removed
        /// node is written to the address in R1. A count of 0 wraps to 0xFFFFFFFF and clears C.
        /// </summary>
        public static void FUN_0202A028(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202A028u);
            uint _returnTarget = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A020u, 8, true);
            Recomp.NoteBlock(ctx, 0x0202A028u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202A028u);
            ctx.R3 = Loads.Word((uint)(ctx.R0 + 16));
            ctx.R2 = Loads.Word((uint)(ctx.R3 + 4));
            Memory.Write32((uint)(ctx.R0 + 16), ctx.R2);
            ctx.R2 = Loads.Word((uint)(ctx.R0 + 4));
            uint t4 = ctx.R2;
            uint t5 = 1;
            uint t6 = unchecked(t4 - t5);
            ctx.N = (int)t6 < 0;
            ctx.Z = t6 == 0;
            ctx.C = t4 >= t5;
            ctx.V = ((int)(((t4) ^ (t5)) & ((t4) ^ (t6))) < 0);
            ctx.R2 = t6;
            Memory.Write32((uint)(ctx.R0 + 4), ctx.R2);
            Memory.Write32(ctx.R1, ctx.R3);
            uint _returnTarget_0 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_returnTarget_0, (_returnTarget_0 & 1) != 0);
            if ((_returnTarget_0 & ~1u) != _returnTarget)
            {
                if ((_returnTarget_0 & ~1u) >= 0x0202A02Au && (_returnTarget_0 & ~1u) < 0x0202A038u) throw Recomp.JumpError("FUN_0202A028", 0x0202A036u, _returnTarget_0);
                uint _caller = ctx.R14;
                Recomp.IndirectJump(ctx, _returnTarget_0);
                Recomp.TailJump(ctx, _caller, _returnTarget);
            }
            // Thumb state comes from bit 0 of LR, as in a BX LR return.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
        }

        /// <summary>
        /// Stores R1, R2 and R3 at R0+0, +4 and +8. Instead of returning, it branches to
        /// 0x0202A049, where bit 0 selects Thumb and 0x0202A048 is the start of FUN_0202A048. That
        /// routine returns to this one's caller through the unchanged LR.
        /// </summary>
        public static void FUN_0202A038(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202A038u);
            uint _returnTarget = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A020u, 4, true) + CPUTiming.FetchCycles(0x0202A040u, 1, true);
            Recomp.NoteBlock(ctx, 0x0202A038u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202A038u);
            Memory.Write32((uint)(ctx.R0 + 8), (uint)ctx.R3);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202A044u);
            // R3 is overwritten only after it has been stored at R0+8. Moving this line earlier
            // would lose the third argument.
            ctx.R3 = 0x0202A049;
            Memory.Write32(ctx.R0, ctx.R1);
            Memory.Write32((uint)(ctx.R0 + 4), ctx.R2);
            uint _returnTarget_0 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_returnTarget_0, (_returnTarget_0 & 1) != 0);
            // 0x0202A048 lies outside the rejected range 0x0202A03A–0x0202A047, so the mismatch
            // path hands the address to IndirectJump.
            if ((_returnTarget_0 & ~1u) != _returnTarget)
            {
                if ((_returnTarget_0 & ~1u) >= 0x0202A03Au && (_returnTarget_0 & ~1u) < 0x0202A048u) throw Recomp.JumpError("FUN_0202A038", 0x0202A040u, _returnTarget_0);
                uint _caller = ctx.R14;
                Recomp.IndirectJump(ctx, _returnTarget_0);
                Recomp.TailJump(ctx, _caller, _returnTarget);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
        }

        /// <summary>
        /// Copies the three words at R0+0, +4 and +8 into both R0+24..+32 and R0+12..+20. The
        /// sources are left unchanged, and R1 ends holding the third word.
        /// </summary>
        public static void FUN_0202A048(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202A048u);
            uint _returnTarget = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A040u, 10, true);
            Recomp.NoteBlock(ctx, 0x0202A048u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202A048u);
            ctx.R1 = Loads.Word((uint)ctx.R0);
            Memory.Write32((uint)(ctx.R0 + 24), ctx.R1);
            Memory.Write32((uint)(ctx.R0 + 12), ctx.R1);
            ctx.R1 = Loads.Word((uint)(ctx.R0 + 4));
            Memory.Write32((uint)(ctx.R0 + 28), ctx.R1);
            Memory.Write32((uint)(ctx.R0 + 16), ctx.R1);
            ctx.R1 = Loads.Word((uint)(ctx.R0 + 8));
            Memory.Write32((uint)(ctx.R0 + 32), ctx.R1);
            Memory.Write32((uint)(ctx.R0 + 20), ctx.R1);
            uint _returnTarget_0 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_returnTarget_0, (_returnTarget_0 & 1) != 0);
            if ((_returnTarget_0 & ~1u) != _returnTarget)
            {
                if ((_returnTarget_0 & ~1u) >= 0x0202A04Au && (_returnTarget_0 & ~1u) < 0x0202A05Cu) throw Recomp.JumpError("FUN_0202A048", 0x0202A05Au, _returnTarget_0);
                uint _caller = ctx.R14;
                Recomp.IndirectJump(ctx, _returnTarget_0);
                Recomp.TailJump(ctx, _caller, _returnTarget);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
        }

        /// <summary>
        /// Keeps a current index in the word at 34783872; when R0 already equals it, only the
        /// register frame is pushed and popped. Otherwise it stores R0 there and takes an object
        /// from a word array that starts 4 bytes later, at 34783876. It then calls the function at
        /// offset 8 of the table that the object's first word points to.
        /// </summary>
        public static void FUN_0202A05C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202A05Cu);
            uint _returnTarget = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202A074u)) goto __resume_0202A074;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A040u, 2, true) + CPUTiming.FetchCycles(0x0202A060u, 3, true);
            Recomp.NoteBlock(ctx, 0x0202A05Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202A05Cu);
            // Pushes R3 and LR as an 8-byte frame, so the indirect call can overwrite LR.
            uint t4 = ctx.R13;
            uint t5 = unchecked(t4 - 8);
            Memory.Write32(t5 + 0, (uint)ctx.R3);
            Memory.Write32(t5 + 4, (uint)ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t5, 2, true);
            ctx.R13 = unchecked(t4 - 8);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202A078u);
            ctx.R1 = 34783872;
            ctx.R2 = Loads.Word((uint)ctx.R1);
            uint t9 = ctx.R2;
            uint t10 = ctx.R0;
            uint t11 = unchecked(t9 - t10);
            ctx.N = (int)t11 < 0;
            ctx.Z = t11 == 0;
            ctx.C = t9 >= t10;
            ctx.V = ((int)(((t9) ^ (t10)) & ((t9) ^ (t11))) < 0);
            // Equal index: skips the call and goes to the shared epilogue with flags from the
            // comparison.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202A074u, true);
                goto __TAIL_0202A074;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202A060u, 7, true);
            Memory.Write32((uint)ctx.R1, (uint)ctx.R0);
            // Scales the index by 4 for the word array, and LSLS #2 sets C from bit 30, the last
            // bit shifted out. For example, R0 = 3 reads the entry at 34783876 + 12.
            uint t14 = ctx.R0 << 2;
            ctx.N = (int)t14 < 0;
            ctx.Z = t14 == 0;
            ctx.C = (ctx.R0 & 1073741824) != 0;
            ctx.R1 = t14;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202A07Cu);
            ctx.R0 = 34783876;
            // R0 keeps the object pointer as the callee's first argument.
            ctx.R0 = Loads.Word((uint)(ctx.R0 + ctx.R1));
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word((uint)(ctx.R1 + 8));
            uint t18 = ctx.R1;
            ctx.R14 = 0x0202A075u;
            Scheduler.Cycles += CPUTiming.JumpCycles(t18, (t18 & 1) != 0);
            ctx.R14 = 0x0202A075u;
            // LookupFunc maps the loaded address, Thumb bit included, to a routine. That routine
            // runs with R14 = 0x0202A075, so it returns to the epilogue.
            Recomp.LookupFunc(t18)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202A074u)) return;

            __resume_0202A074:;
            __TAIL_0202A074:;
            uint _returnTarget_0;
            // If the popped return address is 0x0202A074, the epilogue's own address, the pop runs
            // again on the next frame instead of being treated as a jump.
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202A060u, 1, true);
                uint t19 = ctx.R13;
                uint t21 = t19;
                ctx.R3 = Memory.Read32(t21 + 0);
                _returnTarget_0 = Memory.Read32(t21 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t21, 2, false);
                ctx.R13 = unchecked(t19 + 8);
                Scheduler.Cycles += CPUTiming.JumpCycles(_returnTarget_0, (_returnTarget_0 & 1) != 0);
                if ((_returnTarget_0 & ~1u) != _returnTarget)
                {
                    if ((_returnTarget_0 & ~1u) == 0x0202A074u) continue;
                    if ((_returnTarget_0 & ~1u) >= 0x0202A05Eu && (_returnTarget_0 & ~1u) < 0x0202A080u) throw Recomp.JumpError("FUN_0202A05C", 0x0202A074u, _returnTarget_0);
                    uint _caller = ctx.R14;
                    Recomp.IndirectJump(ctx, _returnTarget_0);
                    Recomp.TailJump(ctx, _caller, _returnTarget);
                }
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_returnTarget_0 & 1u) << 5, 255);
        }
    }
}
