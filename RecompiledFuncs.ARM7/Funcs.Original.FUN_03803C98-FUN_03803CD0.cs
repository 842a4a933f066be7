/*
 * Runs a group of ARM routines on a shared RecompContext register file. Each block charges
 * Scheduler.Cycles and calls Recomp.HandleEvents once the count reaches Scheduler.NextEvent.
 * FUN_03803CB0 pushes R3–R7 and R14 as six words below R13, calls FUN_037FE740 and continues into
 * FUN_03803CD0. FUN_03803CD0 and static_1_03803CC0 hand control back and forth until
 * static_1_03803CD8 or FUN_03803CD0 stores a word, calls FUN_037FE74C and pops the same six words
 * to return. static_1_03803C5A makes a series of calls on R4 and the block at R5, then pops a
 * six-word frame through FUN_03803C98. Each non-tail call records a resume address, so the
 * enclosing method can be re-entered at the label just after that call.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static RecompiledFuncs.ARM7.Funcs.Original;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        // Leaf-only trace: fn 03803C5A subtree
        // -> FUN_03803CA4 [body]
        // -> FUN_03803BB4 [extern]
        // -> FUN_037FB99C [extern]
        // -> FUN_03803C98 [body]
        public static void static_1_03803C5A(RecompContext ctx)
        {
            // When R6 is nonzero, calls FUN_03803CA4 with R4 (the second word of the block whose
            // address is stored at 0x03803CA0) and keeps its R0 result in R7, then calls
            // FUN_03803BB4 with R4 and the word at R5+4. It calls FUN_037FB99C with R5 for each
            // nonzero word at R5+12 and R5+16. When R6 is nonzero it ends with FUN_03803BB4(R4,
            // R7), and it finishes in FUN_03803C98.
            Recomp.NoteEntry(0x03803C5A);
            // The low bit is dropped; this value goes to TailJump on the R6 == 0 exit.
            uint returnAddress = ctx.R14 & ~1u;
            // On re-entry with a pending resume, control jumps to the label after the matching
            // call, skipping the entry cycle charge and event check; the four addresses match
            // those given to PushActiveCall below.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x03803C6A))
                {
                    goto resume_03803C6A;
                }
                if (Recomp.TakePendingResume(0x03803C74))
                {
                    goto resume_03803C74;
                }
                if (Recomp.TakePendingResume(0x03803C80))
                {
                    goto resume_03803C80;
                }
                if (Recomp.TakePendingResume(0x03803C8C))
                {
                    goto resume_03803C8C;
                }
            }
            // The event check runs before any register changes, so HandleEvents receives the
            // context as it was on entry.
            Scheduler.Cycles += 14;
            Recomp.NoteBlock(ctx, 0x03803C5A);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03803C5A);
            ctx.R0 = Loads.Word(0x03803CA0);
            ctx.R7 = 0; //  mov.N r7,#0x0
            ctx.R4 = Loads.Word((ctx.R0) + 4);
            uint _localOriginal0 = ctx.R6;
            // R6 == 0 jumps to resume_03803C74, skipping both the FUN_03803CA4 call and the first
            // FUN_03803BB4 call, and leaves R7 at 0.
            ctx.Z = _localOriginal0 == 0;
            if (ctx.Z)
            {
                // A taken branch costs 4 cycles here; the fall-through path costs 6.
                Scheduler.Cycles += 4;
                goto resume_03803C74;
            }
            Scheduler.Cycles += 6;
            uint _localOperand0 = ctx.R4;
            uint _localSource0 = 0;
            // Adding zero is a flag-setting copy of R4 into R0: the result equals the operand, so
            // C and V always come out false and N, Z follow R4. For example, R4 = 0x80000000 gives
            // N true and Z false.
            uint _localResult0 = _localOperand0 + _localSource0;
            ctx.N = (int)(_localResult0) < 0;
            ctx.Z = _localResult0 == 0;
            ctx.C = _localResult0 < _localOperand0;
            ctx.V = ((int)((_localOperand0 ^ _localResult0) & (_localSource0 ^ _localResult0))) < 0;
            ctx.R0 = _localResult0;
            Scheduler.Cycles += 4;
            // Leaf trace to FUN_03803CA4 [body].
            ctx.R14 = 0x03803C6B;
            // R14 holds the resume address with bit 0 set, while PushActiveCall, TakePendingResume
            // and TryResumeAt use the even address 0x03803C6A.
            Recomp.PushActiveCall(0x03803C6A);
            Original.FUN_03803CA4(ctx);
            Recomp.PopActiveCall();
            // While Recomp is unwinding, the method returns at once unless TryResumeAt accepts
            // this address; otherwise it continues at the label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803C6A)) return;
resume_03803C6A:
            Scheduler.Cycles += 12;
            // R7 keeps FUN_03803CA4's R0 result for the last FUN_03803BB4 call, where it is passed
            // as R1.
            ctx.R7 = ctx.R0;
            // The word at R5+4 becomes the second argument to FUN_03803BB4; R5 is set by the
            // caller.
            ctx.R1 = Loads.Word((ctx.R5) + 4);
            {
                uint _localOperand1 = ctx.R4;
                uint _localSource1 = 0;
                uint _localResult1 = _localOperand1 + _localSource1;
                ctx.N = (int)(_localResult1) < 0;
                ctx.Z = _localResult1 == 0;
                ctx.C = _localResult1 < _localOperand1;
                ctx.V = ((int)((_localOperand1 ^ _localResult1) & (_localSource1 ^ _localResult1))) < 0;
                ctx.R0 = _localResult1;
            }
            Scheduler.Cycles += 4;
            // Leaf trace to FUN_03803BB4 [extern].
            ctx.R14 = 0x03803C75;
            Recomp.PushActiveCall(0x03803C74);
            Original.FUN_03803BB4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803C74)) return;
resume_03803C74:
            Scheduler.Cycles += 8;
            ctx.R1 = Loads.Word((ctx.R5) + 12);
            // A zero word at R5+12 skips FUN_037FB99C; otherwise that word stays in R1 and R5 goes
            // in R0.
            uint _localCheck2 = ctx.R1;
            ctx.Z = _localCheck2 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto resume_03803C80;
            }
            Scheduler.Cycles += 6;
            uint _localOperand2 = ctx.R5;
            uint _localSource2 = 0;
            uint _localResult3 = _localOperand2 + _localSource2;
            ctx.N = (int)(_localResult3) < 0;
            ctx.Z = _localResult3 == 0;
            ctx.C = _localResult3 < _localOperand2;
            ctx.V = ((int)((_localOperand2 ^ _localResult3) & (_localSource2 ^ _localResult3))) < 0;
            ctx.R0 = _localResult3;
            Scheduler.Cycles += 4;
            // Leaf trace to FUN_037FB99C [extern].
            ctx.R14 = 0x03803C81;
            Recomp.PushActiveCall(0x03803C80);
            Original.FUN_037FB99C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803C80)) return;
resume_03803C80:
            Scheduler.Cycles += 8;
            ctx.R1 = Loads.Word((ctx.R5) + 16);
            // Same test for the word at R5+16, which becomes R1 for the second FUN_037FB99C call.
            uint _localCheck4 = ctx.R1;
            ctx.Z = _localCheck4 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto resume_03803C8C;
            }
            Scheduler.Cycles += 6;
            uint _localOperand4 = ctx.R5;
            uint _localSource4 = 0;
            uint _localResult4 = _localOperand4 + _localSource4;
            ctx.N = (int)(_localResult4) < 0;
            ctx.Z = _localResult4 == 0;
            ctx.C = _localResult4 < _localOperand4;
            ctx.V = ((int)((_localOperand4 ^ _localResult4) & (_localSource4 ^ _localResult4))) < 0;
            ctx.R0 = _localResult4;
            Scheduler.Cycles += 4;
            // Leaf trace to FUN_037FB99C [extern].
            ctx.R14 = 0x03803C8D;
            Recomp.PushActiveCall(0x03803C8C);
            Original.FUN_037FB99C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803C8C)) return;
resume_03803C8C:
            Scheduler.Cycles += 4;
            uint _localOperand5 = ctx.R6;
            // Zero R6 ends through FUN_03803C98 without the second FUN_03803BB4 call, matching the
            // skip at the top.
            uint _localResult2 = _localOperand5 - 0;
            ctx.N = (int)(_localResult2) < 0;
            ctx.Z = _localResult2 == 0;
            ctx.C = _localOperand5 >= 0;
            ctx.V = ((int)((_localOperand5 ^ (uint)0) & (_localOperand5 ^ _localResult2))) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                // R14 is captured before FUN_03803C98 so that TailJump gets it along with the
                // entry return address.
                uint _jtarget5 = ctx.R14;
                // Tail-call trace to leaf subtree root FUN_03803C98 [body].
                Original.FUN_03803C98(ctx);
                Recomp.TailJump(ctx, _jtarget5, returnAddress);
                return;
            }
            Scheduler.Cycles += 8;
            // The second FUN_03803BB4 call passes R4 again as R0 and R7 as R1.
            ctx.R0 = ctx.R4;
            uint _localOperand6 = ctx.R7;
            uint _localSource6 = 0;
            uint _localResult6 = _localOperand6 + _localSource6;
            ctx.N = (int)(_localResult6) < 0;
            ctx.Z = _localResult6 == 0;
            ctx.C = _localResult6 < _localOperand6;
            ctx.V = ((int)((_localOperand6 ^ _localResult6) & (_localSource6 ^ _localResult6))) < 0;
            ctx.R1 = _localResult6;
            Scheduler.Cycles += 4;
            // Leaf trace to FUN_03803BB4 [extern].
            ctx.R14 = 0x03803C99;
            Recomp.PushActiveCall(0x03803C98);
            Original.FUN_03803BB4(ctx);
            Recomp.PopActiveCall();
            // After this call the method ends in FUN_03803C98 as a plain call, without TailJump.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803C98)) return;
            // Leaf-only trace to FUN_03803C98 [body].
            Original.FUN_03803C98(ctx);
        }
        /// <summary>
        /// Pops five words from R13 into R3–R7, then a sixth word into R3 as the jump target,
        /// advancing R13 by 24 in all, so R13 must point at such a six-word frame. Example: R13 =
        /// 0x0380FF00 reads R3–R7 from 0x0380FF00–0x0380FF13, takes the target from 0x0380FF14 and
        /// leaves R13 = 0x0380FF18.
        /// </summary>
        public static void FUN_03803C98(RecompContext ctx)
        {
            Recomp.NoteEntry(0x03803C98);
            uint returnAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += 10;
            Recomp.NoteBlock(ctx, 0x03803C98);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03803C98);
            uint _localOriginal7 = ctx.R13;
            // R3 is overwritten by the sixth word below; only R4–R7 keep their popped values.
            ctx.R3 = Memory.Read32((_localOriginal7) + 0);
            ctx.R4 = Memory.Read32((_localOriginal7) + 4);
            ctx.R5 = Memory.Read32((_localOriginal7) + 8);
            ctx.R6 = Memory.Read32((_localOriginal7) + 12);
            ctx.R7 = Memory.Read32((_localOriginal7) + 16);
            // Cycles are reduced by CPUTiming.SequentialSaving for five consecutive words at this
            // address.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_localOriginal7, 5);
            ctx.R13 = (_localOriginal7 + 20);
            uint _localOriginal9 = ctx.R13;
            ctx.R3 = Memory.Read32((_localOriginal9) + 0);
            ctx.R13 += 4;
            uint _localOriginal11 = ctx.R3;
            // JumpCycles is charged for the target and for whether its bit 0 is set.
            Scheduler.Cycles += CPUTiming.JumpCycles(_localOriginal11, (_localOriginal11 & 1u) != 0);
            // A target equal to the entry return address, bit 0 ignored, is a plain return: CPSR
            // bit 5 takes bit 0 of R14.
            if ((_localOriginal11 & ~1u) == returnAddress)
            {
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
            // Targets 0x03803C9A–0x03803C9D throw JumpError. Unsigned wraparound makes lower
            // targets compare huge: 0x03803C90 − 0x03803C9A = 0xFFFFFFF6, which is not below 4.
            if ((_localOriginal11 & ~1u) - 0x03803C9Au < 4u)
            {
                throw Recomp.JumpError("FUN_03803C98", 0x03803C9C, _localOriginal11);
            }
            // Any other target goes through IndirectJump, then TailJump with the R14 saved here
            // and the entry return address.
            uint _jtarget12 = ctx.R14;
            Recomp.IndirectJump(ctx, _localOriginal11);
            Recomp.TailJump(ctx, _jtarget12, returnAddress);
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Reads a jump target from the word at 0x03803CAC. It returns when the target is the entry
        /// return address and takes another pass when it is 0x03803CA8. It throws JumpError for
        /// nearby addresses; otherwise it uses IndirectJump plus TailJump. Resuming at 0x03803CA8
        /// skips the entry charge and event check.
        /// </summary>
        public static void FUN_03803CA4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x03803CA4);
            uint returnAddress = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x03803CA8))
            {
                Scheduler.Cycles += 2;
                Recomp.NoteBlock(ctx, 0x03803CA4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03803CA4);
                Scheduler.Cycles += 4;
            }
            for (;;)
            {
                // Each pass reloads the word and charges 4 cycles plus JumpCycles, treating bit 0
                // of the target as clear.
                Scheduler.Cycles += 4;
                uint _jtarget16 = Loads.Word(0x03803CAC);
                Scheduler.Cycles += CPUTiming.JumpCycles(_jtarget16, false);
                if ((_jtarget16 & ~1u) == returnAddress)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
                // 0x03803CA8 is the point right after the entry block, so this reruns the load.
                // The loop leaves only by returning, throwing or jumping indirectly.
                if ((_jtarget16 & ~1u) == 0x03803CA8u)
                {
                    continue;
                }
                // With 0x03803CA8 handled above, this range rejects the other five addresses from
                // 0x03803CA6 to 0x03803CAB.
                if ((_jtarget16 & ~1u) - 0x03803CA6u < 6u)
                {
                    throw Recomp.JumpError("FUN_03803CA4", 0x03803CA8, _jtarget16);
                }
                uint _jtarget17 = ctx.R14;
                Recomp.IndirectJump(ctx, _jtarget16);
                Recomp.TailJump(ctx, _jtarget17, returnAddress);
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        }
        /// <summary>
        /// Saves R3–R7 and R14 in a 24-byte frame, moves R0 to R5 and R1 to R6, clears R4 and calls
        /// FUN_037FE740. It then continues into FUN_03803CD0 with that call's R0 in R7. The frame
        /// is popped at the exit of FUN_03803CD0 or static_1_03803CD8. Resuming at 0x03803CBC skips
        /// the push and setup.
        /// </summary>
        public static void FUN_03803CB0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x03803CB0);
            uint returnAddress = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x03803CBC))
            {
                Scheduler.Cycles += 12;
                Recomp.NoteBlock(ctx, 0x03803CB0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03803CB0);
                {
                    // Frame layout from the lowest address is R3, R4, R5, R6, R7, R14, and R13 is
                    // lowered after all six stores. Example: R13 = 0x0380FF00 puts R3 at
                    // 0x0380FEE8 and R14 at 0x0380FEFC.
                    uint _localOriginal18 = ctx.R13 - 24;
                    Memory.Write32((_localOriginal18) + 0, ctx.R3);
                    Memory.Write32((_localOriginal18) + 4, ctx.R4);
                    Memory.Write32((_localOriginal18) + 8, ctx.R5);
                    Memory.Write32((_localOriginal18) + 12, ctx.R6);
                    Memory.Write32((_localOriginal18) + 16, ctx.R7);
                    Memory.Write32((_localOriginal18) + 20, ctx.R14);
                    // Cycles are reduced by SequentialSaving for six consecutive words.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_localOriginal18, 6);
                    ctx.R13 = _localOriginal18;
                }
                ctx.R5 = ctx.R0;
                uint _localOperand19 = ctx.R1;
                uint _localSource19 = 0;
                uint _localResult19 = _localOperand19 + _localSource19;
                // R6 takes R1 through an add of zero, so C and V are both false; N and Z come from
                // the zero move below.
                ctx.C = _localResult19 < _localOperand19;
                ctx.V = ((int)((_localOperand19 ^ _localResult19) & (_localSource19 ^ _localResult19))) < 0;
                ctx.R6 = _localResult19;
                uint _localZero19 = 0;
                ctx.N = (int)(_localZero19) < 0;
                ctx.Z = _localZero19 == 0;
                // Setting R4 to 0 leaves N false and Z true.
                ctx.R4 = _localZero19;
                Scheduler.Cycles += 4;
                // Leaf trace to FUN_037FE740 [arm].
                ctx.R14 = 0x03803CBD;
                Recomp.PushActiveCall(0x03803CBC);
                Original.FUN_037FE740(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803CBC)) return;
            }
            Scheduler.Cycles += 4;
            {
                uint _localOperand20 = ctx.R0;
                uint _localSource20 = 0;
                uint _localResult20 = _localOperand20 + _localSource20;
                ctx.N = (int)(_localResult20) < 0;
                ctx.Z = _localResult20 == 0;
                ctx.C = _localResult20 < _localOperand20;
                ctx.V = ((int)((_localOperand20 ^ _localResult20) & (_localSource20 ^ _localResult20))) < 0;
                // R7 keeps FUN_037FE740's R0 result; it is passed in R0 to FUN_037FE74C at
                // resume_03803CE0.
                ctx.R7 = _localResult20;
            }
            Scheduler.Cycles += 4;
            // R14 is read after the call and handed to TailJump with the entry return address.
            uint _jtarget21 = ctx.R14;
            // Tail-call trace to leaf subtree root FUN_03803CD0 [arm].
            Original.FUN_03803CD0(ctx);
            Recomp.TailJump(ctx, _jtarget21, returnAddress);
        }
        /// <summary>
        /// Reloads R4 from the word at R5. A nonzero R4 or a zero R6 ends through
        /// static_1_03803CD8. Otherwise it calls FUN_0380198C with R0 = R5 + 4 and goes to
        /// FUN_03803CD0, which can call back here. The pair repeats until one of these exits is
        /// taken or bit 0 of the word at R5+12 is set.
        /// </summary>
        public static void static_1_03803CC0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x03803CC0);
            uint returnAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x03803CC0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03803CC0);
            ctx.R4 = Loads.Word(ctx.R5);
            uint _localOperand27 = ctx.R4;
            uint _localSource27 = 0;
            // Subtracting zero leaves C always true and V false, and sets Z when R4 is 0.
            uint _localResult27 = _localOperand27 - _localSource27;
            ctx.N = (int)(_localResult27) < 0;
            ctx.Z = _localResult27 == 0;
            ctx.C = _localOperand27 >= _localSource27;
            ctx.V = ((int)((_localOperand27 ^ _localSource27) & (_localOperand27 ^ _localResult27))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4;
                uint _jtarget25 = ctx.R14;
                // Tail-call trace to leaf subtree root static_1_03803CD8 [body].
                Original.static_1_03803CD8(ctx);
                Recomp.TailJump(ctx, _jtarget25, returnAddress);
                return;
            }
            Scheduler.Cycles += 4;
            uint _localOperand24 = ctx.R6;
            uint _localSource24 = 0;
            // The same zero test applied to R6.
            uint _localResult24 = _localOperand24 - _localSource24;
            ctx.N = (int)(_localResult24) < 0;
            ctx.Z = _localResult24 == 0;
            ctx.C = _localOperand24 >= _localSource24;
            ctx.V = ((int)((_localOperand24 ^ _localSource24) & (_localOperand24 ^ _localResult24))) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                uint _jtarget24 = ctx.R14;
                // Tail-call trace to leaf subtree root static_1_03803CD8 [body].
                Original.static_1_03803CD8(ctx);
                Recomp.TailJump(ctx, _jtarget24, returnAddress);
                return;
            }
            Scheduler.Cycles += 6;
            uint _localOperand26 = ctx.R5;
            uint _localSource26 = 4;
            // Example: R5 = 0x027F0000 gives R0 = 0x027F0004. C is set only when the add wraps, as
            // for R5 = 0xFFFFFFFE, which gives 2.
            uint _localResult26 = _localOperand26 + _localSource26;
            ctx.N = (int)(_localResult26) < 0;
            ctx.Z = _localResult26 == 0;
            ctx.C = _localResult26 < _localOperand26;
            ctx.V = ((int)((_localOperand26 ^ _localResult26) & (_localSource26 ^ _localResult26))) < 0;
            ctx.R0 = _localResult26;
            Scheduler.Cycles += 4;
            // Leaf trace to FUN_0380198C [extern].
            ctx.R14 = 0x03803CD1;
            Recomp.PushActiveCall(0x03803CD0);
            Original.FUN_0380198C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803CD0)) return;
            // Leaf-only trace to FUN_03803CD0 [arm].
            Original.FUN_03803CD0(ctx);
        }
        /// <summary>
        /// Tests bit 0 of the word at R5+12 and hands over to static_1_03803CC0 when it is clear.
        /// When it is set, it copies the word at R4 to R5 if R4 is nonzero, calls FUN_037FE74C with
        /// R7 and returns R4 in R0. It then pops the six-word frame pushed by FUN_03803CB0.
        /// Resuming at 0x03803CE0 or 0x03803CE6 skips the bit test.
        /// </summary>
        public static void FUN_03803CD0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x03803CD0);
            uint returnAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x03803CE0))
                {
                    goto resume_03803CE0;
                }
                if (Recomp.TakePendingResume(0x03803CE6))
                {
                    goto resume_03803CE6;
                }
            }
            Scheduler.Cycles += 10;
            Recomp.NoteBlock(ctx, 0x03803CD0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03803CD0);
            ctx.R0 = Loads.Word((ctx.R5) + 12);
            // Shifting left 31 then right 31 keeps only bit 0. Example: 0x00000005 becomes
            // 0x80000000, then 1, so Z is false and the copy path runs; 0x00000004 becomes 0 and
            // goes to static_1_03803CC0.
            ctx.R0 <<= 31;
            uint _localShifted28 = ctx.R0 >> 31;
            ctx.N = (int)(_localShifted28) < 0;
            ctx.Z = _localShifted28 == 0;
            ctx.C = (ctx.R0 & ((uint)(1) << 30)) != 0;
            ctx.R0 = _localShifted28;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                uint _jtarget31 = ctx.R14;
                // Tail-call trace to leaf subtree root static_1_03803CC0 [body].
                Original.static_1_03803CC0(ctx);
                Recomp.TailJump(ctx, _jtarget31, returnAddress);
                return;
            }
            Scheduler.Cycles += 4;
            uint _localCheck31 = ctx.R4;
            ctx.Z = _localCheck31 == 0;
            // Zero R4 skips the copy; otherwise the word at address R4 is written to address R5.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 6;
                ctx.R0 = Loads.Word((ctx.R4) + 0);
                Memory.Write32((ctx.R5) + 0, ctx.R0);
            }
            else
            {
                Scheduler.Cycles += 4;
                goto resume_03803CE0;
            }
resume_03803CE0:
            Scheduler.Cycles += 6;
            // FUN_037FE74C receives R7 in R0.
            uint _localOperand34 = ctx.R7;
            uint _localSource34 = 0;
            uint _localResult34 = _localOperand34 + _localSource34;
            ctx.N = (int)(_localResult34) < 0;
            ctx.Z = _localResult34 == 0;
            ctx.C = _localResult34 < _localOperand34;
            ctx.V = ((int)((_localOperand34 ^ _localResult34) & (_localSource34 ^ _localResult34))) < 0;
            ctx.R0 = _localResult34;
            Scheduler.Cycles += 4;
            // Leaf trace to FUN_037FE74C [arm].
            ctx.R14 = 0x03803CE7;
            Recomp.PushActiveCall(0x03803CE6);
            Original.FUN_037FE74C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803CE6)) return;
resume_03803CE6:
            Scheduler.Cycles += 12;
            // R0 takes R4 before the pops below restore the caller's R4, so R4 is what this
            // routine returns.
            uint _localOperand32 = ctx.R4;
            uint _localSource32 = 0;
            uint _localResult32 = _localOperand32 + _localSource32;
            ctx.N = (int)(_localResult32) < 0;
            ctx.Z = _localResult32 == 0;
            ctx.C = _localResult32 < _localOperand32;
            ctx.V = ((int)((_localOperand32 ^ _localResult32) & (_localSource32 ^ _localResult32))) < 0;
            ctx.R0 = _localResult32;
            {
                // Pops R3–R7 and then the return word, 24 bytes in all, undoing the frame pushed
                // by FUN_03803CB0; R3 ends holding the return word.
                uint _localOriginal33 = ctx.R13;
                ctx.R3 = Memory.Read32((_localOriginal33) + 0);
                ctx.R4 = Memory.Read32((_localOriginal33) + 4);
                ctx.R5 = Memory.Read32((_localOriginal33) + 8);
                ctx.R6 = Memory.Read32((_localOriginal33) + 12);
                ctx.R7 = Memory.Read32((_localOriginal33) + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_localOriginal33, 5);
                ctx.R13 = _localOriginal33 + 20;
            }
            uint _localOriginal28 = ctx.R13;
            ctx.R3 = Memory.Read32((_localOriginal28) + 0);
            ctx.R13 += 4;
            uint _localOriginal29 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_localOriginal29, (_localOriginal29 & 1u) != 0);
            // Unlike FUN_03803C98, this return sets CPSR bit 5 from bit 0 of the popped target
            // rather than from R14.
            if ((_localOriginal29 & ~1u) == returnAddress)
            {
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_localOriginal29 & 1u) << 5), 0xFF);
                return;
            }
            // A target of 0x03803CE0 jumps back to the FUN_037FE74C call, which pops another
            // frame.
            if ((_localOriginal29 & ~1u) == 0x03803CE0u)
            {
                goto resume_03803CE0;
            }
            // 0x03803CD2–0x03803CED (28 addresses), except 0x03803CE0 handled above, throw
            // JumpError.
            if ((_localOriginal29 & ~1u) - 0x03803CD2u < 28u)
            {
                throw Recomp.JumpError("FUN_03803CD0", 0x03803CEC, _localOriginal29);
            }
            uint _jtarget30 = ctx.R14;
            Recomp.IndirectJump(ctx, _localOriginal29);
            Recomp.TailJump(ctx, _jtarget30, returnAddress);
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_localOriginal29 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Runs the same tail as FUN_03803CD0 without the bit test: an optional copy from address
        /// R4 to address R5, FUN_037FE74C with R7, R0 = R4, then the 24-byte pop and return. It is
        /// reached from static_1_03803CC0 when the word at R5 is nonzero or R6 is zero.
        /// </summary>
        public static void static_1_03803CD8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x03803CD8);
            uint returnAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x03803CE0))
                {
                    goto resume_03803CE0;
                }
                if (Recomp.TakePendingResume(0x03803CE6))
                {
                    goto resume_03803CE6;
                }
            }
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 0x03803CD8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03803CD8);
            uint _localCheck35 = ctx.R4;
            ctx.Z = _localCheck35 == 0;
            // Zero R4 skips the copy and goes straight to the FUN_037FE74C call.
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto resume_03803CE0;
            }
            Scheduler.Cycles += 6;
            ctx.R0 = Loads.Word((ctx.R4) + 0);
            Memory.Write32((ctx.R5) + 0, ctx.R0);
resume_03803CE0:
            Scheduler.Cycles += 6;
            uint _localOperand36 = ctx.R7;
            uint _localSource36 = 0;
            uint _localResult36 = _localOperand36 + _localSource36;
            ctx.N = (int)(_localResult36) < 0;
            ctx.Z = _localResult36 == 0;
            ctx.C = _localResult36 < _localOperand36;
            ctx.V = ((int)((_localOperand36 ^ _localResult36) & (_localSource36 ^ _localResult36))) < 0;
            ctx.R0 = _localResult36;
            Scheduler.Cycles += 4;
            // Leaf trace to FUN_037FE74C [arm].
            ctx.R14 = 0x03803CE7;
            Recomp.PushActiveCall(0x03803CE6);
            Original.FUN_037FE74C(ctx);
            Recomp.PopActiveCall();
            // While unwinding, the method returns here unless TryResumeAt accepts 0x03803CE6.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03803CE6)) return;
resume_03803CE6:
            Scheduler.Cycles += 12;
            uint _localOperand35 = ctx.R4;
            uint _localSource35 = 0;
            uint _localResult35 = _localOperand35 + _localSource35;
            ctx.N = (int)(_localResult35) < 0;
            ctx.Z = _localResult35 == 0;
            ctx.C = _localResult35 < _localOperand35;
            ctx.V = ((int)((_localOperand35 ^ _localResult35) & (_localSource35 ^ _localResult35))) < 0;
            ctx.R0 = _localResult35;
            {
                uint _localOriginal38 = ctx.R13;
                ctx.R3 = Memory.Read32((_localOriginal38) + 0);
                ctx.R4 = Memory.Read32((_localOriginal38) + 4);
                ctx.R5 = Memory.Read32((_localOriginal38) + 8);
                ctx.R6 = Memory.Read32((_localOriginal38) + 12);
                ctx.R7 = Memory.Read32((_localOriginal38) + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_localOriginal38, 5);
                ctx.R13 = _localOriginal38 + 20;
            }
            uint _localOriginal40 = ctx.R13;
            ctx.R3 = Memory.Read32((_localOriginal40) + 0);
            ctx.R13 += 4;
            uint _localOriginal42 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_localOriginal42, (_localOriginal42 & 1u) != 0);
            // A matching return sets CPSR bit 5 from bit 0 of the popped word.
            if ((_localOriginal42 & ~1u) == returnAddress)
            {
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_localOriginal42 & 1u) << 5), 0xFF);
                return;
            }
            if ((_localOriginal42 & ~1u) == 0x03803CE0u)
            {
                goto resume_03803CE0;
            }
            // 0x03803CDA–0x03803CED (20 addresses), except 0x03803CE0 handled above, throw
            // JumpError.
            if ((_localOriginal42 & ~1u) - 0x03803CDAu < 20u)
            {
                throw Recomp.JumpError("static_1_03803CD8", 0x03803CEC, _localOriginal42);
            }
            uint _jtarget43 = ctx.R14;
            Recomp.IndirectJump(ctx, _localOriginal42);
            Recomp.TailJump(ctx, _jtarget43, returnAddress);
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_localOriginal42 & 1u) << 5), 0xFF);
        }
    }
}
