/*
 * Two guest routines run on a RecompContext. Each charges cycles to NTRModern.ARM9.Scheduler,
 * saves registers on the guest stack in NTRModern.ARM9.Memory and leaves through the address it
 * pops. FUN_020C317C returns 0 or 1 in R0, decided by flag bits in the halfwords at R0+30 and
 * R1+24 and, in one case, by a signed byte looked up with the result of FUN_0205D684. FUN_020C31B0
 * copies three words from the pointer at R1+20 and adjusts them. It then picks one of four updates
 * by R3 that write +512 or -512 through the first stack argument, runs a chain of calls on stack
 * buffers and copies a 12-byte result to the pointer first passed in R0. Both share one protocol:
 * a pending resume re-enters at a call-return or branch label, each call is bracketed by
 * PushActiveCall and PopActiveCall, and an unwinding call returns at once unless TryResumeAt
 * accepts its return address.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Returns 1 in R0 when bit 0 of the halfword at R0+30 is set and either bit 6 of it is
        /// clear, or bit 0 of the halfword at R1+24 is set and the signed byte at 35256324 plus
        /// FUN_0205D684's result is not negative; otherwise returns 0. E.g. halfword 0x0001 returns
        /// 1 at once, 0x0040 returns 0 at once, and 0x0041 goes on to the R1 test.
        /// </summary>
        public static void FUN_020C317C(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(34353532u);
            // This is the return address without its Thumb bit, captured before any call
            // overwrites R14. The exit compares the popped PC against it to choose a plain return
            // over a dispatch.
            uint saved_thumb = ctx.R14 & ~1u;
            // Each resume address is a label in this method (decimal 34353562 is L_020c319a's
            // 0x020C319A). Taking one skips the prologue, so the guest stack and registers must
            // already hold what that label expects.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34353562u)) goto L_020c319a;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34353570u)) goto L_020c31a2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34353574u)) goto L_020c31a6;
            }
            // The first block's fetch cost is charged before NoteBlock and the event check, so
            // events that fall due within this block are serviced before its stack writes.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34353504u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34353536u, 4, true)
            ;
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34353532u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34353532u);
            // Pushes R3 at SP-8 and the return address at SP-4, then drops SP by 8. Every exit
            // pops the same pair, so SP must be back at this value by then.
            uint sp_in = ctx.R13;
            uint address = sp_in - 8u;
            NTRModern.ARM9.Memory.Write32(address, ctx.R3);
            NTRModern.ARM9.Memory.Write32(address + 4u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address, 2, true);
            ctx.R13 = sp_in - 8;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 30u);
            {
                // Shifting left 31 and then right 31 isolates bit 0 of the halfword in R2: 0x0041
                // gives 1 and 0x0040 gives 0.
                var _v = ctx.R0 << 31;
                ctx.R2 = _v;
            }

            {
                var _v = ctx.R2 >> 31;
                ctx.R2 = _v;
            }

            {
                uint _a = ctx.R2;
                uint _b = 1u;
                // Comparing with 1 sets Z only when bit 0 was set. A clear bit jumps to
                // L_020c31a6, which returns 0.
                uint _r = (_a - _b);
                ctx.Z = (_r == 0);
                ctx.C = (_a >= _b);
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }

            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34353574u, true);
                goto L_020c31a6;
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34353536u, 3, true);
            {
                // Moving bit 6 to bit 31 and shifting it back down leaves R0 as 0 or 1. Z set
                // means bit 6 was clear, which returns 1 through L_020c31a2.
                var _v = ctx.R0 << 25;
                ctx.R0 = _v;
            }

            {
                var _v = (ctx.R0 >> 31);
                ctx.Z = _v == 0;
                ctx.C = (ctx.R0 & 1u << 30) != 0;
                ctx.R0 = _v;
            }

            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34353570u, true);
                goto L_020c31a2;
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34353536u, 3, true);
            // R1 still holds the caller's second argument here, so the halfword comes from R1+24.
            // Shifting it left 31 leaves Z set only when its bit 0 is clear, which returns 0.
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 24u);
            {
                var _v = ctx.R1 << 31;
                ctx.Z = _v == 0u;
                ctx.C = (ctx.R1 & 2u) != 0u;
                ctx.R1 = _v;
            }

            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34353574u, true);
                goto L_020c31a6;
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34353536u, 3, true);
            {
                // R0 = 0 is the argument passed to FUN_0205D684.
                var _v = 0u;
                ctx.N = (int)_v < 0;
                ctx.Z = _v == 0u;
                ctx.R0 = _v;
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33937028u, true);
            // Guest return address for the call: 34353562 (L_020c319a) with bit 0 set to mark
            // Thumb. The same label is the resume address tested at entry.
            ctx.R14 = 34353563u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34353562u);
            FUN_0205D684(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee is unwinding and this return point cannot resume, the method leaves at
            // once without running its epilogue.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34353562u))
                return;
            L_020c319a:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34353536u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34353568u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34353580u);
            // R0 from FUN_0205D684 indexes a table of signed bytes at 35256324, and the
            // sign-extended byte replaces R0.
            ctx.R1 = 35256324u;
            {
                var _v = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
                ctx.R0 = _v;
            }

            {
                // Comparing with 0 makes N differ from V only for a negative byte. E.g. 0xFF reads
                // as -1 and returns 0, while 0 to 127 fall through and return 1.
                uint _a = ctx.R0;
                uint _b = 0u;
                uint _r = (_a - _b);
                ctx.N = (int)_r < 0;
                ctx.C = (_a >= _b);
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }

            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34353574u, true);
                goto L_020c31a6;
            }

            L_020c31a2:;
            // Return-1 path: sets R0, then pops R3 and the return address pushed in the prologue
            // and restores SP by 8.
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34353568u, 2, true);
            {
                var _v = 1u;
                ctx.N = (int)_v < 0;
                ctx.Z = _v == 0u;
                ctx.R0 = _v;
            }

            uint sp_post = ctx.R13;
            uint address_popm4 = sp_post;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(address_popm4);
            uint popm4_setpc = NTRModern.ARM9.Memory.Read32(address_popm4 + 4u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address_popm4, 2, false);
            ctx.R13 = sp_post + 8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popm4_setpc, (popm4_setpc & 1u) != 0u);
            // A popped PC other than the entry return address is dispatched. A label of this
            // method continues here, and any other address from 34353534 through 34353583 throws
            // JumpError. Everything else goes through IndirectJump and then TailJump.
            if ((popm4_setpc & ~1u) != saved_thumb)
            {
                uint masked = popm4_setpc & ~1u;
                switch (masked)
                {
                    case 34353570u: goto L_020c31a2;
                    case 34353574u: goto L_020c31a6;
                }

                // The unsigned subtraction folds both bounds into one test, because an address
                // below 34353534 wraps to a large value and fails it.
                if ((popm4_setpc & ~1u) - 34353534u < 50u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C317C", 34353572u, popm4_setpc);
                uint popped_thumb = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, popm4_setpc);
                LibRecomp.ARM9.Recomp.TailJump(ctx, popped_thumb, saved_thumb);
            }

            // The T bit (bit 5) of CPSR follows bit 0 of the return address, which the pop left
            // unchanged.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (popm4_setpc & 1u) << 5, 0xFF);
            return;
            // The return-0 path is a loop because a popped PC of 34353574 is this same label and
            // reruns the pop. A PC of 34353570 switches to the return-1 path, and the entry return
            // address ends the loop.
            L_020c31a6:;
            uint sp_post2, address_popm42, popm43_setpc, masked2;
            do
            {
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34353568u, 2, true);
                {
                    var _v = (0u);
                    ctx.N = (int)_v < 0;
                    ctx.Z = _v == 0u;
                    ctx.R0 = _v;
                }

                sp_post2 = ctx.R13;
                address_popm42 = sp_post2;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(address_popm42);
                popm43_setpc = NTRModern.ARM9.Memory.Read32(address_popm42 + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address_popm42, 2, false);
                ctx.R13 = sp_post2 + 8;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popm43_setpc, (popm43_setpc & 1u) != 0u);
                if ((popm43_setpc & ~1u) == saved_thumb) goto L_return;
                masked2 = popm43_setpc & ~1u;
                if (masked2 == 34353570u) goto L_020c31a2;
            } while (masked2 == 34353574u);

            // Same in-method range test as the return-1 path, reporting 34353576 as the failing
            // site.
            if ((popm43_setpc & ~1u) - 34353534u < 50u)
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C317C", 34353576u, popm43_setpc);
            uint popped_thumb_14 = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, popm43_setpc);
            LibRecomp.ARM9.Recomp.TailJump(ctx, popped_thumb_14, saved_thumb);
            L_return:;
            // Reached on a direct return and when TailJump comes back, using the PC from the last
            // pop of the loop.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (popm43_setpc & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Takes a destination pointer in R0, a source object in R1, a value in R2 and a selector
        /// in R3. A further pointer arrives as the first stack argument, found at SP+64 once the
        /// 64-byte frame is built.
        /// </summary>
        public static void FUN_020C31B0(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(34353584u);
            // Captured as in FUN_020C317C and compared with the popped PC at the single exit.
            uint saved_thumb = ctx.R14 & ~1u;
            // There are fourteen resume points, covering each call-return label and each branch
            // target. All of them re-enter past the prologue with the frame already built.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34353626u)) goto L_020c31da;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34353632u)) goto L_020c31e0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34353652u)) goto L_020c31f4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34353660u)) goto L_020c31fc;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34353664u)) goto L_020c3200;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34353672u)) goto L_020c3208;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34353680u)) goto L_020c3210;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34353688u)) goto L_020c3218;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34353690u)) goto L_020c321a;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34353698u)) goto L_020c3222;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34353708u)) goto L_020c322c;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34353714u)) goto L_020c3232;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34353726u)) goto L_020c323e;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34353734u)) goto L_020c3246;
            }
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34353568u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34353600u, 13, true)
            ;
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34353584u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34353584u);
            // Pushes R4-R7 and R14 (20 bytes) and then reserves 44 more, giving a 64-byte frame.
            // SP+0 holds argument R1, SP+4 argument R2, SP+8 a buffer for FUN_0202CBC0, SP+20 the
            // copied three words, SP+32 a second 12-byte buffer, and SP+64 the caller's first
            // stack argument.
            uint sp_in = ctx.R13;
            uint address = sp_in - 20u;
            NTRModern.ARM9.Memory.Write32(address, ctx.R4);
            NTRModern.ARM9.Memory.Write32(address + 4u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(address + 8u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(address + 12u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(address + 16u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address, 5, true);
            ctx.R13 = sp_in - 20;
            ctx.R13 = ctx.R13 - 44;
            // R6 keeps the destination and R7 the selector across all the calls. R0 is repointed
            // at the source object so its word at +20 can be read.
            ctx.R6 = ctx.R0;
            ctx.R0 = ctx.R1;
            ctx.R7 = ctx.R3;
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 20u);
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R2);
            {
                // Copies the first two words from the pointer at source+20 to SP+20 and SP+24. R3
                // and R2 each advance by 8, so the single-word copy that follows takes the third
                // word into SP+28.
                var _vp = ctx.R3;
                uint address_addm8 = _vp;
                ctx.R0 = NTRModern.ARM9.Memory.Read32(address_addm8);
                ctx.R1 = NTRModern.ARM9.Memory.Read32(address_addm8 + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address_addm8, 2, false);
                ctx.R3 = _vp + 8u;
            }

            ctx.R2 = ctx.R13 + 20;
            {
                var _vp = ctx.R2;
                uint address_stm = _vp;
                NTRModern.ARM9.Memory.Write32(address_stm, ctx.R0);
                NTRModern.ARM9.Memory.Write32(address_stm + 4u, ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address_stm, 2, true);
                ctx.R2 = _vp + 8u;
            }

            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R3);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34353748u);
            // 307 is added to the third copied word at SP+28 and also stays in R5, where the 205
            // added below brings it to 512.
            ctx.R5 = 307u;
            NTRModern.ARM9.Memory.Write32(ctx.R2, ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28u);
            // R4 is the first stack argument, read from just above the 64-byte frame.
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 64u);
            {
                var _a = ctx.R0;
                uint _b = ctx.R5;
                uint _r = (_a + _b);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
            }

            ctx.R0 = ctx.R0 + ctx.R5;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 28u, ctx.R0);
            // FUN_020290C0 is called twice, first on the SP+32 buffer and then on R4.
            ctx.R0 = ctx.R13 + 32u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33722560u, false);
            ctx.R14 = 34353627u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34353626u);
            FUN_020290C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34353626u))
                return;
            L_020c31da:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34353600u, 3, true);
            {
                var _a = ctx.R4;
                uint _b = 0u;
                uint _r = (_a + _b);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
            }

            ctx.R0 = ctx.R4;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33722560u, false);
            ctx.R14 = 34353633u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34353632u);
            FUN_020290C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34353632u))
                return;
            L_020c31e0:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34353632u, 2, true);
            {
                // Unsigned compare: R7 above 3 (C set, Z clear) skips the selector cases and goes
                // straight to L_020c321a, while 0 to 3 use the byte table. E.g. R7 = 5 gives 2
                // with C set and Z clear, and R7 = 3 sets Z.
                var _a = ctx.R7;
                uint _b = 3u;
                uint _r = (_a - _b);
                ctx.Z = (_r == 0);
                ctx.C = (_a >= _b);
            }

            if (ctx.C && !ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34353690u, true);
                goto L_020c321a;
            }

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34353632u, 6, true);
            // The byte at 34353648 plus R7 is an offset from 34353650, and R7 + 34353642 with the
            // +6 below forms that address.
            ctx.R0 = ctx.R7;
            ctx.R0 = ctx.R0 + 34353642u;
            {
                var _vp = ctx.R0 + 6u;
                uint _vw = NTRModern.ARM9.Memory.Read8(_vp);
                ctx.R0 = _vw;
            }

            {
                // Shifting left 16 and then arithmetically right 16 sign-extends bit 15, so any
                // value below 0x8000 passes through unchanged.
                var _v = (uint)(ctx.R0 << 16);
                ctx.R0 = _v;
            }

            {
                var _v = (uint)((int)ctx.R0 >> 16);
                ctx.R0 = _v;
            }

            // Offset 2 reaches 34353652 (L_020c31f4), 14 reaches L_020c3200, 22 reaches L_020c3208
            // and 30 reaches L_020c3210. Any other sum throws SwitchError instead of running an
            // unlisted address.
            uint tbb_target__2 = 34353650u + ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tbb_target__2, true);
            uint tbb_target__2_masked = tbb_target__2 & ~1u;
            switch (tbb_target__2_masked)
            {
                case 34353652u: goto L_020c31f4;
                case 34353664u: goto L_020c3200;
                case 34353672u: goto L_020c3208;
                case 34353680u: goto L_020c3210;
            }

            throw LibRecomp.ARM9.Recomp.SwitchError("FUN_020C31B0", 34353646u, tbb_target__2);
            L_020c31f4:;
            // Writes -512 (4294966784 as unsigned) to R4+8 and negates the adjusted third word.
            // E.g. a copied 100 becomes 407 and then -407 for SP+40.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34353632u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34353752u);
            ctx.R0 = 4294966784u;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 8u, ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28u);
            {
                var _v = (0u - ctx.R0);
                ctx.R0 = _v;
            }

            // Reached both by fall-through from L_020c31f4 and by the backward jump from
            // L_020c3200, so it has its own NoteBlock and event check. It stores R0 at SP+40.
            L_020c31fc:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34353632u, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34353660u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34353660u);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 40u, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34353690u, true);
            goto L_020c321a;
            L_020c3200:;
            // R5 goes from 307 to 307 + 205 = 512, which is written to R4+8. The third word, not
            // negated, goes to SP+40 through L_020c31fc.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34353664u, 4, true);
            ctx.R5 = ctx.R5 + 205u;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 8u, ctx.R5);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34353660u, true);
            goto L_020c31fc;
            L_020c3208:;
            // Writes 512 to R4+0, and the first copied word goes to SP+32 through L_020c3218.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34353664u, 4, true);
            ctx.R5 = ctx.R5 + 205u;
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R5);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34353688u, true);
            goto L_020c3218;
            L_020c3210:;
            // Writes -512 to R4+0, and the negated first copied word goes to SP+32.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34353664u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34353752u);
            ctx.R0 = 4294966784u;
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u);
            {
                var _v = (0u - ctx.R0);
                ctx.R0 = _v;
            }

            L_020c3218:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34353664u, 1, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 32u, ctx.R0);
            L_020c321a:;
            // All paths meet here. FUN_02038B10 is called twice with the value from SP+4 in R0,
            // first with R4 in R1 and then with the SP+32 buffer.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34353664u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34353696u, 1, true)
            ;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
            {
                var _a = ctx.R4;
                uint _b = 0u;
                uint _r = (_a + _b);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
            }

            ctx.R1 = ctx.R4;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33786640u, true);
            ctx.R14 = 34353699u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34353698u);
            FUN_02038B10(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34353698u))
                return;
            L_020c3222:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34353696u, 5, true);
            // From here on R5 holds SP+32, replacing the 307 or 512.
            ctx.R5 = ctx.R13 + 32;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
            {
                var _a = ctx.R5;
                uint _b = 0u;
                uint _r = (_a + _b);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
            }

            ctx.R1 = ctx.R5;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33786640u, true);
            ctx.R14 = 34353709u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34353708u);
            FUN_02038B10(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34353708u))
                return;
            L_020c322c:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34353696u, 3, true);
            // FUN_0206067C takes the source object saved at SP+0. Its R0 result becomes R1 for
            // FUN_0202CBC0, called with R0 = SP+8 and R2 = R4.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33949308u, true);
            ctx.R14 = 34353715u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34353714u);
            FUN_0206067C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34353714u))
                return;
            L_020c3232:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34353696u, 6, true);
            ctx.R7 = ctx.R13 + 8;
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R7;
            {
                var _a = ctx.R4;
                uint _b = 0u;
                uint _r = (_a + _b);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
            }

            ctx.R2 = ctx.R4;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33737664u, true);
            ctx.R14 = 34353727u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34353726u);
            FUN_0202CBC0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34353726u))
                return;
            L_020c323e:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34353696u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34353728u, 3, true)
            ;
            // FUN_0203BFD8 gets the SP+32 buffer in R0 and the SP+8 buffer in R1.
            ctx.R0 = ctx.R5;
            {
                var _a = ctx.R7;
                uint _b = 0u;
                uint _r = (_a + _b);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
            }

            ctx.R1 = ctx.R7;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800152u, true);
            ctx.R14 = 34353735u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34353734u);
            FUN_0203BFD8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34353734u))
                return;
            L_020c3246:;
            NTRModern.ARM9.Scheduler.Cycles += 2L + LibRecomp.ARM9.CPUTiming.FetchCycles(34353728u, 6, true);
            {
                // Copies the 12 bytes at SP+32 to the destination saved from the entry R0: two
                // words by load/store-multiple and the third singly.
                var _vp = ctx.R5;
                uint address_ldm = _vp;
                ctx.R0 = NTRModern.ARM9.Memory.Read32(address_ldm);
                ctx.R1 = NTRModern.ARM9.Memory.Read32(address_ldm + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address_ldm, 2, false);
                ctx.R5 = _vp + 8u;
            }

            {
                var _vp = ctx.R6;
                uint address_stm2 = _vp;
                NTRModern.ARM9.Memory.Write32(address_stm2, ctx.R0);
                NTRModern.ARM9.Memory.Write32(address_stm2 + 4u, ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address_stm2, 2, true);
                ctx.R6 = _vp + 8u;
            }

            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            NTRModern.ARM9.Memory.Write32(ctx.R6, ctx.R0);
            // Releases the 44-byte area, then pops R4-R7 and the return address from the 20-byte
            // save area, leaving SP as it was on entry.
            ctx.R13 = ctx.R13 + 44;
            uint sp_post2 = ctx.R13;
            uint address_popm4 = sp_post2;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(address_popm4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(address_popm4 + 4u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(address_popm4 + 8u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(address_popm4 + 12u);
            uint popm4_setpc = NTRModern.ARM9.Memory.Read32(address_popm4 + 16u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address_popm4, 5, false);
            ctx.R13 = sp_post2 + 20;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popm4_setpc, (popm4_setpc & 1u) != 0u);
            // Same exit dispatch as in FUN_020C317C, with labels L_020c31f4 through L_020c321a and
            // an in-method range of 34353586 through 34353755.
            if ((popm4_setpc & ~1u) != saved_thumb)
            {
                uint masked = popm4_setpc & ~1u;
                switch (masked)
                {
                    case 34353652u: goto L_020c31f4;
                    case 34353660u: goto L_020c31fc;
                    case 34353664u: goto L_020c3200;
                    case 34353672u: goto L_020c3208;
                    case 34353680u: goto L_020c3210;
                    case 34353688u: goto L_020c3218;
                    case 34353690u: goto L_020c321a;
                }

                if ((popm4_setpc & ~1u) - 34353586u < 170u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C31B0", 34353744u, popm4_setpc);
                uint popped_thumb = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, popm4_setpc);
                LibRecomp.ARM9.Recomp.TailJump(ctx, popped_thumb, saved_thumb);
            }

            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (popm4_setpc & 1u) << 5, 0xFF);
        }
    }
}
