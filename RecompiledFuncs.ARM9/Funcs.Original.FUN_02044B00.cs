/*
 * Runs the guest routine at 0x02044B00 against the emulated ARM9 register context in ctx, and
 * charges the scheduler for every block's fetches, literal reads, stack transfers and branches. It
 * first calls one of two routines on the pointer found at word 0x0219E1EC plus 528, and the R0
 * that call leaves becomes the base of 48-byte records. It then resets six-entry tables and scans
 * rising candidate values, filling up to six 224-byte slots at 0x02133218 and giving each filled
 * slot an index taken from a six-byte free table. Afterwards it clamps the selection word at
 * 0x021A4820 into the filled range, marks the selected record, makes three more calls, steps a
 * byte counter that cycles through 0..5 and returns 0. Each guest call is a direct C# call
 * bracketed by PushActiveCall/PopActiveCall, and a pending unwind can leave the body early and
 * later re-enter it at a labelled resume point.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Preserves R4–R7 through a 20-byte push and pop on the guest stack, changes R1–R3
            /// freely and always ends with R0 = 0. R13 comes back to its entry value only when the
            /// epilogue runs.
            /// </summary>
            public static void FUN_02044B00(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x0204_4B00);
                // This is the caller's return address with the Thumb bit cleared. The epilogue
                // compares the popped PC against it to tell an ordinary return from a jump
                // elsewhere.
                var _savedArch = ctx.R14 & ~1u;
                // On re-entry after an unwind, each TakePendingResume tests one address, and the
                // first match jumps straight to its label. The prologue is skipped on that path,
                // so the registers and the stack frame must already hold the state of the
                // interrupted run. The list covers every call-return point and every branch target
                // in the body.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204_4B1A)) goto L_0204_4B1A;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204_4B26)) goto L_0204_4B26;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204_4B28)) goto L_0204_4B28;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204_4B3A)) goto L_0204_4B3A;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204_4B58)) goto L_0204_4B58;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204_4B72)) goto L_0204_4B72;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204_4B7E)) goto L_0204_4B7E;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204_4B98)) goto L_0204_4B98;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204_4BA2)) goto L_0204_4BA2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204_4BCE)) goto L_0204_4BCE;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204_4BD8)) goto L_0204_4BD8;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204_4BDA)) goto L_0204_4BDA;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204_4BDE)) goto L_0204_4BDE;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204_4BF2)) goto L_0204_4BF2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204_4C04)) goto L_0204_4C04;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204_4C12)) goto L_0204_4C12;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204_4C14)) goto L_0204_4C14;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204_4C18)) goto L_0204_4C18;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204_4C22)) goto L_0204_4C22;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204_4C2C)) goto L_0204_4C2C;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204_4C48)) goto L_0204_4C48;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204_4C74)) goto L_0204_4C74;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204_4C76)) goto L_0204_4C76;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204_4C7C)) goto L_0204_4C7C;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204_4C94)) goto L_0204_4C94;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204_4CA8)) goto L_0204_4CA8;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204_4CBC)) goto L_0204_4CBC;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204_4CC2)) goto L_0204_4CC2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204_4CD6)) goto L_0204_4CD6;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204_4CE6)) goto L_0204_4CE6;
                }
                // Fetch time for the entry block is charged before the event check, so an event
                // that is already due runs before any guest register or memory changes.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4B00u, 13, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0204_4B00);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0204_4B00u);
                // Pushes R4, R5, R6, R7 and R14 at rising addresses in a 20-byte block below SP.
                // The epilogue reads the same offsets back, and SequentialSaving takes off the
                // discount for a multi-word transfer.
                var _old_R13 = ctx.R13;
                var _sp_R13 = _old_R13 - 20;
                NTRModern.ARM9.Memory.Write32(_sp_R13 +0, ctx.R4);
                NTRModern.ARM9.Memory.Write32(_sp_R13 +4, ctx.R5);
                NTRModern.ARM9.Memory.Write32(_sp_R13 +8, ctx.R6);
                NTRModern.ARM9.Memory.Write32(_sp_R13 +12, ctx.R7);
                NTRModern.ARM9.Memory.Write32(_sp_R13 +16, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_sp_R13, 5, true);
                ctx.R13 = _old_R13 - 20;

                // Reserves 28 bytes of locals. sp+0 holds R5*12, sp+4 holds the current 48-byte
                // record address, sp+8 and sp+20 hold the current 224-byte slot address, sp+12
                // holds the current candidate, sp+16 holds the candidate base, and sp+24 is a byte
                // passed by address.
                ctx.R13 = ctx.R13 - 28;
                // ReadWordCycles charges only for the literal-pool read; the constant itself is
                // assigned directly on the following line.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204_4CEC);
                ctx.R5 = 0x0219E1EC;
                ctx.R4 = 33;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5);
                // R4 = 33 << 4 = 528, so R0 becomes the word at 0x0219E1EC plus 528. The same
                // pointer is built again for the later calls to FUN_0206BF90, FUN_0206BF14 and
                // FUN_0206A638.
                ctx.R4 = ctx.R4 << 4;
                var _t0 = ctx.R0;
                var _t1 = ctx.R4;
                var _result = _t0 + _t1;
                // C is the unsigned carry out of the add, and V is set only when both operands
                // have the same sign and the result's sign differs. For example, 0x7FFFFFFF + 1
                // gives V set and C clear.
                ctx.C = (_result < _t0);
                ctx.V = (int)(~(_t0 ^ _t1) & (_t0 ^ _result)) < 0;
                ctx.R0 = _result;
                // R1 = 1 and R2 = 55 are the arguments for this call. R6 and R7 get the same two
                // values so that the path at 0x02044B28 can pass them again as R1 and R2.
                ctx.R1 = 1;
                ctx.R2 = 55;
                ctx.R6 = 1;
                var _tmp = 55u;
                ctx.N = (int)_tmp < 0;
                ctx.Z = _tmp == 0;
                ctx.R7 = _tmp;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206_A5FCu, true /* ARM */);
                // The return address has bit 0 set, marking Thumb state. Every call site here
                // stores its resume label plus one in R14.
                ctx.R14 = 0x0204_4B1B;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0204_4B1A);
                Funcs.FUN_0206A5FC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If an unwind is in progress that does not resume at this return point, the
                // method returns at once. The epilogue is skipped, so the 48 bytes pushed and
                // reserved above stay on the guest stack.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204_4B1A)) { return; }
                L_0204_4B1A:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4B00u, 2, true);
                var _t3 = ctx.R0;
                ctx.Z = _t3 == 0;
                // A zero result from FUN_0206A5FC selects the path that clears the selection word
                // and calls FUN_0206BF14. Any nonzero result selects the FUN_0206BF90 call
                // instead.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204_4B28u, true /* ARM */);
                    goto L_0204_4B28;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4B00u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4B20u, 3, true);
                // Rebuilds the pointer (word at R5 plus 528) because R0 now holds the previous
                // call's result. The flags computed from the add are not used by any later branch
                // on this path.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5);
                var _t5 = ctx.R0;
                var _t6 = ctx.R4;
                var _result7 = _t5 + _t6;
                ctx.N = (int)_result7 < 0;
                ctx.Z = _result7 == 0;
                ctx.C = (_result7 < _t5);
                ctx.V = (int)(~(_t5 ^ _t6) & (_t5 ^ _result7)) < 0;
                ctx.R0 = _result7;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206_BF90u, true /* ARM */);
                ctx.R14 = 0x0204_4B27;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0204_4B26);
                Funcs.FUN_0206BF90(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204_4B26)) { return; }
                L_0204_4B26:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4B20u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204_4B3Au, true /* ARM */);
                // Both paths meet at 0x02044B3A, each with its own callee's result in R0.
                goto L_0204_4B3A;

                L_0204_4B28:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4B20u, 9, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204_4CF0);
                ctx.R0 = 0x021A4820;
                ctx.R1 = 0;
                // Word 0x021A4820 is set to 0 only on this path. On the other path it keeps its
                // earlier value until the clamp near the end.
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5);
                ctx.R1 = ctx.R6;
                ctx.R0 = ctx.R0 + ctx.R4;
                var _t8 = ctx.R7;
                var _t9 = 0u;
                var _result10 = _t8 + _t9;
                ctx.N = (int)_result10 < 0;
                ctx.Z = _result10 == 0;
                ctx.C = (_result10 < _t8);
                ctx.V = (int)(~(_t8 ^ _t9) & (_t8 ^ _result10)) < 0;
                // Adding 0 to R7 copies 55 into R2 and sets the flags the same way an
                // adds-immediate would.
                ctx.R2 = _result10;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206_BF14u, true /* ARM */);
                ctx.R14 = 0x0204_4B3B;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0204_4B3A);
                Funcs.FUN_0206BF14(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204_4B3A)) { return; }
                L_0204_4B3A:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4B20u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4B40u, 12, true);
                // R7 now holds the callee's result. Everything below uses it as the base of
                // 48-byte records, with offset R7 + 48 * index.
                ctx.R7 = ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204_4CF4);
                ctx.R0 = 0x021324D0;
                ctx.R3 = 0;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0+16);
                ctx.R0 = 6;
                var _t11 = ctx.R1;
                var _t12 = ctx.R0;
                var _prod = (ulong) _t11 * (ulong) _t12;
                ctx.R0 = (uint) _prod;
                ctx.R0 = ctx.R0 + 1;
                // sp+16 = word[0x021324D0 + 16] * 6 + 1, keeping only the low 32 bits of the
                // product. For example, a word of 2 gives 13, so the candidates tried are 13, 14,
                // 15 and so on.
                NTRModern.ARM9.Memory.Write32(ctx.R13+16, ctx.R0);
                ctx.R0 = ctx.R13 + 24;
                // Clears the byte at sp+24, whose address is later passed as R2 to FUN_0205244C.
                NTRModern.ARM9.Memory.Write8(ctx.R0, (byte) ctx.R3);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204_4CF8);
                ctx.R1 = 0x02132588;
                // R2 = 0 - 1 = 0xFFFFFFFF, which fills each of the six words at 0x02132588. R3 is
                // the loop index starting at 0, and R5 = 48 is the record stride.
                ctx.R2 = ctx.R3 - 1;
                ctx.R0 = 1;
                ctx.R6 = ctx.R3;
                ctx.R5 = 48;

                L_0204_4B58:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4B40u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4B60u, 7, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0204_4B58);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0204_4B58u);
                // For index R3 this writes 0xFFFFFFFF to word[0x02132588 + 4*R3] and 1 to word[R7
                // + 48*R3 + 16], and clears byte[0x02132524 + R3]. That byte table then reads as
                // all six indices free.
                ctx.R4 = ctx.R3 << 2;
                NTRModern.ARM9.Memory.Write32(ctx.R1+ctx.R4, ctx.R2);
                ctx.R4 = ctx.R3;
                var _t13 = ctx.R5;
                var _t14 = ctx.R4;
                var _prod15 = (ulong) _t13 * (ulong) _t14;
                ctx.R4 = (uint) _prod15;
                ctx.R4 = ctx.R7 + ctx.R4;
                NTRModern.ARM9.Memory.Write32(ctx.R4+16, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204_4CFC);
                ctx.R4 = 0x02132524;
                NTRModern.ARM9.Memory.Write8(ctx.R4+ctx.R3, (byte) ctx.R6);
                ctx.R3 = ctx.R3 + 1;
                var _t16 = ctx.R3;
                var _t17 = 6u;
                var _sub = _t16 - _t17;
                ctx.N = (int)_sub < 0;
                ctx.V = (int)((_t16 ^ _t17) & (_t16 ^ _sub)) < 0;
                // N != V after R3 - 6 is a signed less-than, so the loop body runs for R3 = 0
                // through 5 and exits when R3 reaches 6.
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204_4B58u, true /* ARM */);
                    goto L_0204_4B58;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4B60u, 2, true);
                // R5 counts filled slots and R6 is the candidate offset, both starting at 0.
                // Entering at the loop test means R5 is checked before the first candidate is
                // tried.
                ctx.R5 = ctx.R6;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204_4C76u, true /* ARM */);
                goto L_0204_4C76;

                L_0204_4B72:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4B60u, 6, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0204_4B72);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0204_4B72u);
                // The candidate is the base at sp+16 plus the offset R6. It is saved at sp+12
                // because the calls below change R0–R3.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13+16);
                var _t18 = ctx.R0;
                var _t19 = ctx.R6;
                var _result20 = _t18 + _t19;
                ctx.N = (int)_result20 < 0;
                ctx.Z = _result20 == 0;
                ctx.C = (_result20 < _t18);
                ctx.V = (int)(~(_t18 ^ _t19) & (_t18 ^ _result20)) < 0;
                ctx.R0 = _result20;
                NTRModern.ARM9.Memory.Write32(ctx.R13+12, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204_4D00);
                ctx.R0 = 0x0227AE74;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204_4D28u, true /* ARM */);
                ctx.R14 = 0x0204_4B7F;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0204_4B7E);
                Funcs.FUN_02044D28(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204_4B7E)) { return; }
                L_0204_4B7E:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4B60u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4B80u, 2, true);
                // Compares the candidate with the R0 left by FUN_02044D28. !Z with N == V is a
                // signed greater-than, so scanning stops once the candidate passes that value. For
                // example, with base 13 and a returned 15, only candidates 13, 14 and 15 are
                // tried.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13+12);
                var _t21 = ctx.R1;
                var _t22 = ctx.R0;
                var _sub23 = _t21 - _t22;
                ctx.N = (int)_sub23 < 0;
                ctx.Z = _sub23 == 0;
                ctx.V = (int)((_t21 ^ _t22) & (_t21 ^ _sub23)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204_4C7Cu, true /* ARM */);
                    goto L_0204_4C7C;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4B80u, 10, true);
                ctx.R0 = 224;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204_4D04);
                ctx.R4 = 0x02133218;
                var _t24 = ctx.R5;
                var _t25 = ctx.R0;
                var _prod26 = (ulong) _t24 * (ulong) _t25;
                // Slot address = 0x02133218 + 224 * R5. For example, R5 = 2 gives 0x021333D8. It
                // is kept at sp+8 for the calls and the table writes below.
                ctx.R0 = (uint) _prod26;
                var _t27 = ctx.R4;
                var _t28 = ctx.R0;
                var _result29 = _t27 + _t28;
                ctx.V = (int)(~(_t27 ^ _t28) & (_t27 ^ _result29)) < 0;
                ctx.R0 = _result29;
                NTRModern.ARM9.Memory.Write32(ctx.R13+8, ctx.R0);
                // Shifting left then right by 16 keeps the low 16 bits of the candidate. The carry
                // flag takes bit 15 of the shifted value, which is the last bit shifted out.
                ctx.R1 = ctx.R1 << 16;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204_4D00);
                ctx.R0 = 0x0227AE74;
                var _lsr = ctx.R1 >> 16;
                ctx.N = (int)_lsr < 0;
                ctx.Z = _lsr == 0;
                ctx.C = ((ctx.R1 & 0x00008000) != 0);
                ctx.R1 = _lsr;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204_4D6Cu, true /* ARM */);
                ctx.R14 = 0x0204_4B99;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0204_4B98);
                Funcs.FUN_02044D6C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204_4B98)) { return; }
                L_0204_4B98:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4B80u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4BA0u, 1, true);
                var _t30 = ctx.R0;
                var _t31 = 0u;
                var _result32 = _t30 + _t31;
                ctx.N = (int)_result32 < 0;
                ctx.Z = _result32 == 0;
                ctx.C = (_result32 < _t30);
                ctx.V = (int)(~(_t30 ^ _t31) & (_t30 ^ _result32)) < 0;
                // The result of FUN_02044D6C becomes R1, the slot address becomes R0, and R2
                // points at the byte at sp+24.
                ctx.R1 = _result32;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13+8);
                ctx.R2 = ctx.R13 + 24;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205_244Cu, true /* ARM */);
                ctx.R14 = 0x0204_4BA3;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0204_4BA2);
                Funcs.FUN_0205244C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204_4BA2)) { return; }
                L_0204_4BA2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4BA0u, 3, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204_4D08);
                // A result of exactly 0xFFFF skips this candidate. Control goes to the increment
                // of R6 only, so R5 stays the same and the same slot is tried with the next
                // candidate.
                ctx.R1 = 0xFFFF;
                var _t33 = ctx.R0;
                var _t34 = ctx.R1;
                var _result35 = _t33 - _t34;
                ctx.Z = _result35 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204_4C74u, true /* ARM */);
                    goto L_0204_4C74;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4BA0u, 12, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4BC0u, 7, true);
                ctx.R0 = 224;
                var _t36 = ctx.R5;
                var _t37 = ctx.R0;
                var _prod38 = (ulong) _t36 * (ulong) _t37;
                ctx.R0 = (uint) _prod38;
                // R1 is the slot address again, built from R4 as it was loaded before the two
                // calls. R0 gets the slot's first halfword.
                ctx.R1 = ctx.R4 + ctx.R0;
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4+ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R13+20, ctx.R1);
                ctx.R1 = 48;
                var _t39 = ctx.R5;
                var _t40 = ctx.R1;
                var _prod41 = (ulong) _t39 * (ulong) _t40;
                ctx.R1 = (uint) _prod41;
                // R1 = R7 + 48 * R5, the record belonging to this slot, kept at sp+4.
                ctx.R1 = ctx.R7 + ctx.R1;
                NTRModern.ARM9.Memory.Write32(ctx.R13+4, ctx.R1);
                // Shifting left by 27 and then right by 28 takes bits 1..4 of the halfword. For
                // example, 0x001E gives 0xF. That 4-bit value is stored at record offset 32.
                ctx.R0 = ctx.R0 << 27;
                ctx.R1 = ctx.R0 >> 28;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13+4);
                ctx.R4 = 0;
                NTRModern.ARM9.Memory.Write32(ctx.R0+32, ctx.R1);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13+20);
                ctx.R2 = 0;
                // Clears the halfword at slot offset 14. R4 = 0 is the index used when no free
                // entry is found.
                NTRModern.ARM9.Memory.Write16(ctx.R0+14, (ushort) ctx.R4);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204_4CFC);
                ctx.R1 = 0x02132524;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204_4BDAu, true /* ARM */);
                // Starts a search of the six bytes at 0x02132524 from index 0. The test comes
                // first, at 0x02044BDA.
                goto L_0204_4BDA;

                L_0204_4BCE:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4BC0u, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0204_4BCE);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0204_4BCEu);
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R1+ctx.R2);
                var _t42 = ctx.R0;
                // The first index whose byte is 0 becomes R4. If all six are nonzero, R2 reaches 6
                // and R4 stays 0.
                ctx.Z = _t42 == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204_4BD8u, true /* ARM */);
                    goto L_0204_4BD8;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4BC0u, 2, true);
                    ctx.R4 = ctx.R2;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204_4BDEu, true /* ARM */);
                    goto L_0204_4BDE;
                }

                L_0204_4BD8:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4BC0u, 1, true);
                ctx.R2 = ctx.R2 + 1;
                L_0204_4BDA:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4BC0u, 2, true);
                var _t43 = ctx.R2;
                var _t44 = 6u;
                var _sub45 = _t43 - _t44;
                ctx.N = (int)_sub45 < 0;
                ctx.V = (int)((_t43 ^ _t44) & (_t43 ^ _sub45)) < 0;
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204_4BCEu, true /* ARM */);
                    goto L_0204_4BCE;
                }
                L_0204_4BDE:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4BC0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4BE0u, 9, true);
                ctx.R0 = 12;
                var _t46 = ctx.R5;
                var _t47 = ctx.R0;
                var _prod48 = (ulong) _t46 * (ulong) _t47;
                ctx.R0 = (uint) _prod48;
                // sp+0 = R5 * 12. For example, slot 3 gives 36, which selects a 12-byte entry in
                // the table at 0x021325A0.
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13+20);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204_4D0C);
                ctx.R2 = 0x021325A0;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                ctx.R0 = ctx.R0 + 4;
                var _t49 = ctx.R2;
                var _t50 = ctx.R1;
                var _result51 = _t49 + _t50;
                ctx.N = (int)_result51 < 0;
                ctx.Z = _result51 == 0;
                ctx.C = (_result51 < _t49);
                ctx.V = (int)(~(_t49 ^ _t50) & (_t49 ^ _result51)) < 0;
                // Calls FUN_020122D8 with R0 = slot address + 4 and R1 = 0x021325A0 + 12 * R5.
                ctx.R1 = _result51;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0201_22D8u, true /* ARM */);
                ctx.R14 = 0x0204_4BF3;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0204_4BF2);
                Funcs.FUN_020122D8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204_4BF2)) { return; }
                L_0204_4BF2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4BE0u, 2, true);
                var _t52 = ctx.R0;
                ctx.Z = _t52 == 0;
                // A zero result goes to 0x02044C22, which takes R4 as chosen. A nonzero result
                // first checks whether R4 equals the index already stored for this slot.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204_4C22u, true /* ARM */);
                    goto L_0204_4C22;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4BE0u, 4, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204_4D10);
                ctx.R1 = 0x0213252A;
                // 0x0213252A lies six bytes past 0x02132524, so the per-slot index bytes come
                // right after the six free flags. The byte read here is the index stored earlier
                // for slot R5.
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R1+ctx.R5);
                var _t53 = ctx.R4;
                var _t54 = ctx.R0;
                var _result55 = _t53 - _t54;
                ctx.Z = _result55 == 0;
                // If the first free index differs from the stored one, it is taken as is. If they
                // match, a second search looks for a free index other than R4.
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204_4C18u, true /* ARM */);
                    goto L_0204_4C18;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4BE0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4C00u, 2, true);
                ctx.R2 = 0;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204_4CFC);
                ctx.R3 = 0x02132524;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204_4C14u, true /* ARM */);
                goto L_0204_4C14;

                L_0204_4C04:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4C00u, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0204_4C04);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0204_4C04u);
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R3+ctx.R2);
                var _t56 = ctx.R0;
                // A nonzero byte means the index is in use and is skipped. A zero byte at R2 == R4
                // is also skipped. The first zero byte at another index replaces R4.
                ctx.Z = _t56 == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204_4C12u, true /* ARM */);
                    goto L_0204_4C12;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4C00u, 2, true);
                    var _t57 = ctx.R4;
                    var _t58 = ctx.R2;
                    var _result59 = _t57 - _t58;
                    ctx.Z = _result59 == 0;
                    if (ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204_4C12u, true /* ARM */);
                        goto L_0204_4C12;
                    }
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4C00u, 2, true);
                    ctx.R4 = ctx.R2;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204_4C18u, true /* ARM */);
                    goto L_0204_4C18;
                }

                L_0204_4C12:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4C00u, 1, true);
                ctx.R2 = ctx.R2 + 1;
                L_0204_4C14:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4C00u, 2, true);
                var _t60 = ctx.R2;
                var _t61 = 6u;
                var _sub62 = _t60 - _t61;
                ctx.N = (int)_sub62 < 0;
                ctx.V = (int)((_t60 ^ _t61) & (_t60 ^ _sub62)) < 0;
                // When the search ends without a match, control falls into 0x02044C18 with R4
                // still equal to the stored index.
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204_4C04u, true /* ARM */);
                    goto L_0204_4C04;
                }
                L_0204_4C18:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4C00u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4C20u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204_4CFC);
                ctx.R0 = 0x02132524;
                ctx.R2 = 1;
                // Marks index R4 as used and records it for slot R5. R1 still holds 0x0213252A
                // from before the search, since the search loop uses only R2 and R3.
                NTRModern.ARM9.Memory.Write8(ctx.R0+ctx.R4, (byte) ctx.R2);
                NTRModern.ARM9.Memory.Write8(ctx.R1+ctx.R5, (byte) ctx.R4);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204_4C2Cu, true /* ARM */);
                goto L_0204_4C2C;

                L_0204_4C22:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4C20u, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204_4CFC);
                ctx.R0 = 0x02132524;
                ctx.R1 = 1;
                // On this path the base of the per-slot index table is loaded again, because R1
                // was not set on the way here.
                NTRModern.ARM9.Memory.Write8(ctx.R0+ctx.R4, (byte) ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204_4D10);
                ctx.R0 = 0x0213252A;
                NTRModern.ARM9.Memory.Write8(ctx.R0+ctx.R5, (byte) ctx.R4);

                L_0204_4C2C:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4C20u, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4C40u, 4, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13+8);
                ctx.R1 = ctx.R4 << 2;
                ctx.R2 = ctx.R0 + 4;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204_4D14);
                ctx.R0 = 0x02100D00;
                // Stores slot address + 4 into word[0x02100D00 + 4 * R4], so each chosen index
                // maps to its slot's data.
                NTRModern.ARM9.Memory.Write32(ctx.R0+ctx.R1, ctx.R2);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13+4);
                // Record offset 36 gets the chosen index.
                NTRModern.ARM9.Memory.Write32(ctx.R0+36, ctx.R4);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204_4D0C);
                ctx.R1 = 0x021325A0;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13+20);
                var _t63 = ctx.R1;
                var _t64 = 4u;
                var _result65 = _t63 + _t64;
                ctx.N = (int)_result65 < 0;
                ctx.Z = _result65 == 0;
                ctx.C = (_result65 < _t63);
                ctx.V = (int)(~(_t63 ^ _t64) & (_t63 ^ _result65)) < 0;
                // Calls FUN_0203C1A0 with R0 = 0x021325A0 + the offset at sp+0 and R1 = slot
                // address + 4, the same pair passed to FUN_020122D8 above.
                ctx.R1 = _result65;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203_C1A0u, true /* ARM */);
                ctx.R14 = 0x0204_4C49;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0204_4C48);
                Funcs.FUN_0203C1A0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204_4C48)) { return; }
                L_0204_4C48:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4C40u, 12, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4C60u, 10, true);
                ctx.R0 = 48;
                var _t66 = ctx.R5;
                var _t67 = ctx.R0;
                var _prod68 = (ulong) _t66 * (ulong) _t67;
                ctx.R0 = (uint) _prod68;
                ctx.R2 = ctx.R7 + ctx.R0;
                ctx.R4 = 0;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204_4D18);
                ctx.R0 = 0x020FCDEC;
                // Clears offset 40 of this slot's record (R2 = R7 + 48 * R5).
                NTRModern.ARM9.Memory.Write32(ctx.R2+40, ctx.R4);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204_4D14);
                ctx.R3 = 0x02100D00;
                ctx.R1 = ctx.R5 << 2;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0+72);
                ctx.R3 = ctx.R3 + ctx.R1;
                // Copies word[0x020FCDEC + 72] into word[0x02100D00 + 24 + 4 * R5]. The +24 skips
                // the six words indexed by R4 above.
                NTRModern.ARM9.Memory.Write32(ctx.R3+24, ctx.R0);
                ctx.R3 = 48;
                var _t69 = ctx.R6;
                var _t70 = ctx.R3;
                var _prod71 = (ulong) _t69 * (ulong) _t70;
                ctx.R3 = (uint) _prod71;
                ctx.R0 = ctx.R5 + 6;
                ctx.R3 = ctx.R7 + ctx.R3;
                // This write uses R6, the candidate offset, rather than R5 to pick the record,
                // storing R5 + 6 at its offset 44.
                NTRModern.ARM9.Memory.Write32(ctx.R3+44, ctx.R0);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13+12);
                NTRModern.ARM9.Memory.Write32(ctx.R2+16, ctx.R4);
                ctx.R2 = ctx.R0 - 1;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204_4CF8);
                ctx.R0 = 0x02132588;
                ctx.R5 = ctx.R5 + 1;
                // R1 was computed from R5 before the increment, so the candidate minus 1 goes into
                // the entry of the slot just filled. For example, filling slot 0 with candidate 13
                // writes 12 to word[0x02132588].
                NTRModern.ARM9.Memory.Write32(ctx.R0+ctx.R1, ctx.R2);

                L_0204_4C74:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4C60u, 1, true);
                // Both a filled slot and a skipped candidate advance to the next candidate here.
                ctx.R6 = ctx.R6 + 1;
                L_0204_4C76:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4C60u, 2, true);
                var _t72 = ctx.R5;
                var _t73 = 6u;
                var _sub74 = _t72 - _t73;
                ctx.N = (int)_sub74 < 0;
                ctx.V = (int)((_t72 ^ _t73) & (_t72 ^ _sub74)) < 0;
                // N == V after R5 - 6 is a signed greater-or-equal, so the scan stops once six
                // slots are filled. Otherwise it tries the next candidate.
                if (ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204_4C7Cu, true /* ARM */);
                    goto L_0204_4C7C;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4C60u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204_4B72u, true /* ARM */);
                goto L_0204_4B72;

                L_0204_4C7C:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4C60u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4C80u, 8, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204_4D1C);
                ctx.R0 = 0x021A4868;
                ctx.R1 = 105;
                // Stores fixed values into three words. Word 0x021A4870 gets R5, the number of
                // filled slots.
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 16;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204_4D20);
                ctx.R0 = 0x021A4838;
                var _t75 = ctx.R5;
                ctx.Z = _t75 == 0;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204_4D24);
                ctx.R0 = 0x021A4870;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R5);
                // Z was taken from R5 before the stores. A count of 0 is replaced with 1 at
                // 0x021A4870, so that word is never left at 0.
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204_4C94u, true /* ARM */);
                    goto L_0204_4C94;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4C80u, 2, true);
                    ctx.R1 = 1;
                    NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                }

                L_0204_4C94:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4C80u, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204_4CF0);
                ctx.R0 = 0x021A4820;
                ctx.R2 = ctx.R5 - 1;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                var _t76 = ctx.R2;
                var _t77 = ctx.R1;
                var _result78 = _t76 - _t77;
                ctx.N = (int)_result78 < 0;
                ctx.V = (int)((_t76 ^ _t77) & (_t76 ^ _result78)) < 0;
                // Signed R5 - 1 >= word keeps the selection word unchanged. Otherwise it is
                // lowered to R5 - 1, and then set to 0 if that is negative. For example, R5 = 0
                // with a stored 3 writes -1 and then 0, and R5 = 4 with a stored 2 changes
                // nothing.
                if (ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204_4CA8u, true /* ARM */);
                    goto L_0204_4CA8;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4C80u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4CA0u, 2, true);
                    NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R2);
                    var _t79 = ctx.R2;
                    var _t80 = 0u;
                    var _result81 = _t79 - _t80;
                    ctx.N = (int)_result81 < 0;
                    ctx.V = (int)((_t79 ^ _t80) & (_t79 ^ _result81)) < 0;
                    if (ctx.N == ctx.V)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204_4CA8u, true /* ARM */);
                        goto L_0204_4CA8;
                    }
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4CA0u, 2, true);
                    ctx.R1 = 0;
                    NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                }

                L_0204_4CA8:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4CA0u, 10, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204_4CF0);
                ctx.R0 = 0x021A4820;
                ctx.R2 = 1;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R0 = 48;
                var _t82 = ctx.R1;
                var _t83 = ctx.R0;
                var _prod84 = (ulong) _t82 * (ulong) _t83;
                ctx.R0 = (uint) _prod84;
                var _t85 = ctx.R7;
                var _t86 = ctx.R0;
                var _result87 = _t85 + _t86;
                ctx.N = (int)_result87 < 0;
                ctx.Z = _result87 == 0;
                ctx.C = (_result87 < _t85);
                ctx.V = (int)(~(_t85 ^ _t86) & (_t85 ^ _result87)) < 0;
                ctx.R0 = _result87;
                // Reads the selection word back and sets offset 40 of record R7 + 48 * selection
                // to 1. For example, selection 2 writes at R7 + 136.
                NTRModern.ARM9.Memory.Write32(ctx.R0+40, ctx.R2);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204_4D00);
                ctx.R0 = 0x0227AE74;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204_4D28u, true /* ARM */);
                ctx.R14 = 0x0204_4CBD;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0204_4CBC);
                Funcs.FUN_02044D28(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204_4CBC)) { return; }
                L_0204_4CBC:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4CA0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4CC0u, 1, true);
                var _tmp94 = 6u;
                ctx.N = (int)_tmp94 < 0;
                ctx.Z = _tmp94 == 0;
                // The R0 left by FUN_02044D28 is passed straight on to FUN_0203D0EC with R1 = 6.
                ctx.R1 = _tmp94;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203_D0ECu, true /* ARM */);
                ctx.R14 = 0x0204_4CC3;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0204_4CC2);
                Funcs.FUN_0203D0EC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204_4CC2)) { return; }
                L_0204_4CC2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4CC0u, 10, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204_4CF4);
                ctx.R4 = 0x021324D0;
                // Stores the FUN_0203D0EC result at word[0x021324D0 + 20]. R4 keeps 0x021324D0 for
                // the counter update after the next call.
                NTRModern.ARM9.Memory.Write32(ctx.R4+20, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204_4CEC);
                ctx.R0 = 0x0219E1EC;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R0 = 33;
                ctx.R0 = ctx.R0 << 4;
                var _t88 = ctx.R1;
                var _t89 = ctx.R0;
                var _result90 = _t88 + _t89;
                ctx.C = (_result90 < _t88);
                ctx.V = (int)(~(_t88 ^ _t89) & (_t88 ^ _result90)) < 0;
                // Rebuilds the word at 0x0219E1EC plus 528 and calls FUN_0206A638 with R1 = 1.
                ctx.R0 = _result90;
                var _tmp95 = 1u;
                ctx.N = (int)_tmp95 < 0;
                ctx.Z = _tmp95 == 0;
                ctx.R1 = _tmp95;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206_A638u, true /* ARM */);
                ctx.R14 = 0x0204_4CD7;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0204_4CD6);
                Funcs.FUN_0206A638(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204_4CD6)) { return; }
                L_0204_4CD6:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4CC0u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4CE0u, 1, true);
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4+3);
                ctx.R0 = ctx.R0 + 1;
                // Increments byte 3 at 0x021324D0, truncating to 8 bits, and reads it back.
                NTRModern.ARM9.Memory.Write8(ctx.R4+3, (byte) ctx.R0);
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4+3);
                var _t91 = ctx.R0;
                var _t92 = 5u;
                var _result93 = _t91 - _t92;
                ctx.Z = _result93 == 0;
                ctx.C = (_t91 >= _t92);
                ctx.V = (int)((_t91 ^ _t92) & (_t91 ^ _result93)) < 0;
                // !C || Z after the value minus 5 is an unsigned less-or-equal. Values up to 5 are
                // kept and anything larger resets to 0, so 5 becomes 6 and then 0, while 4 becomes
                // 5 and stays.
                if (!ctx.C || ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204_4CE6u, true /* ARM */);
                    goto L_0204_4CE6;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4CE0u, 2, true);
                    ctx.R0 = 0;
                    NTRModern.ARM9.Memory.Write8(ctx.R4+3, (byte) ctx.R0);
                }

                L_0204_4CE6:
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0204_4CE0u, 3, true);
                // The routine's result is always 0 in R0, with N clear and Z set to match.
                ctx.R0 = 0;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                // Releases the 28-byte locals, then reloads R4–R7 and the saved R14 from the same
                // offsets the prologue used. The loaded R14 becomes the PC to continue at.
                ctx.R13 = ctx.R13 + 28;

                var _pop_R13 = ctx.R13;

                ctx.R4 = NTRModern.ARM9.Memory.Read32(_pop_R13 +0);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(_pop_R13 +4);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(_pop_R13 +8);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(_pop_R13 +12);
                var _popped_pc = NTRModern.ARM9.Memory.Read32(_pop_R13 +16);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_pop_R13, 5, false);
                ctx.R13 = _pop_R13 + 20;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_popped_pc, (_popped_pc & 1) != 0);
                // A popped PC equal to the entry return address, ignoring bit 0, is the normal
                // return, and only the Thumb state is updated.
                if ((_popped_pc & ~1u) == _savedArch) goto exit;

                var _next_pc = _popped_pc & ~1u;
                // A popped PC that names a label in this body resumes there directly.
                switch (_next_pc)
                {
                    case 0x0204_4B28: goto L_0204_4B28;
                    case 0x0204_4B3A: goto L_0204_4B3A;
                    case 0x0204_4B58: goto L_0204_4B58;
                    case 0x0204_4B72: goto L_0204_4B72;
                    case 0x0204_4BCE: goto L_0204_4BCE;
                    case 0x0204_4BD8: goto L_0204_4BD8;
                    case 0x0204_4BDA: goto L_0204_4BDA;
                    case 0x0204_4BDE: goto L_0204_4BDE;
                    case 0x0204_4C04: goto L_0204_4C04;
                    case 0x0204_4C12: goto L_0204_4C12;
                    case 0x0204_4C14: goto L_0204_4C14;
                    case 0x0204_4C18: goto L_0204_4C18;
                    case 0x0204_4C22: goto L_0204_4C22;
                    case 0x0204_4C2C: goto L_0204_4C2C;
                    case 0x0204_4C74: goto L_0204_4C74;
                    case 0x0204_4C76: goto L_0204_4C76;
                    case 0x0204_4C7C: goto L_0204_4C7C;
                    case 0x0204_4C94: goto L_0204_4C94;
                    case 0x0204_4CA8: goto L_0204_4CA8;
                    case 0x0204_4CE6: goto L_0204_4CE6;
                }

                // A popped PC inside this routine's address range that matches no label cannot be
                // continued, so it throws with the return-site address and the popped value.
                if (_next_pc >= 0x0204_4B02u && _next_pc < 0x0204_4D28u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02044B00", 0x0204_4CEAu, _popped_pc);

                uint _return_address = ctx.R14;
                // A PC outside the routine is handed to IndirectJump. TailJump then continues
                // using R14 as it stands after that jump and the return address saved at entry.
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _popped_pc);
                LibRecomp.ARM9.Recomp.TailJump(ctx, _return_address, _savedArch);
                // Sets CPSR bit 5, the Thumb bit, from bit 0 of the popped PC and leaves every
                // other CPSR bit as it was.
                exit:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_popped_pc & 1) << 5), 255);
            }
        }
    }
}
