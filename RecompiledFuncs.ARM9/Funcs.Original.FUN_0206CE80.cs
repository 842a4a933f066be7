/*
 * Runs the ARM9 Thumb routine at guest address 0x206CE80 on the register context ctx, keeping
 * guest registers, flags, stack memory and the scheduler's cycle count in step. It pushes R3 and
 * R14 in an 8-byte stack frame, then chooses one of four paths from whether the word at R0+0x3C is
 * zero and whether R1 is zero. Three paths call a function address read from a table reached
 * through R0+36 or R0+64, and one calls FUN_02027068 directly. Unless a call is unwinding, each
 * path ends by popping the frame and returning through the saved return address. Labels L0 to L8
 * mark guest addresses where execution can restart, so a pending resume or a popped address inside
 * the routine enters the body in the middle.
 */
namespace RecompiledFuncs.ARM9;

using Recomp = LibRecomp.ARM9.Recomp;
using Scheduler = NTRModern.ARM9.Scheduler;
using Loads = LibRecomp.ARM9.Loads;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Memory = NTRModern.ARM9.Memory;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0206CE80(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x206CE80u);
            // _cur is the caller's return address without its Thumb bit; each epilogue compares
            // the popped address with it, and a match means a plain return to the caller.
            uint _cur = ctx.R14 & ~1u;
            // Each TakePendingResume call tests one restart address: the points just after each
            // call and each branch target. A match jumps past the prologue, so the stack frame is
            // not pushed a second time.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x206CE98u))
                    goto L0;
                if (Recomp.TakePendingResume(0x206CE9Au))
                    goto L1;
                if (Recomp.TakePendingResume(0x206CEA2u))
                    goto L2;
                if (Recomp.TakePendingResume(0x206CEA4u))
                    goto L3;
                if (Recomp.TakePendingResume(0x206CEBAu))
                    goto L4;
                if (Recomp.TakePendingResume(0x206CEBCu))
                    goto L5;
                if (Recomp.TakePendingResume(0x206CEC4u))
                    goto L6;
                if (Recomp.TakePendingResume(0x206CEC6u))
                    goto L7;
                if (Recomp.TakePendingResume(0x206CECEu))
                    goto L8;
            }
            // The fetch cost is added before the event check, so an event that falls due within
            // these first instructions is handled at entry; no other point in this routine
            // compares Cycles with NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206CE80u, 4, true);
            Recomp.NoteBlock(ctx, 0x206CE80u);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x206CE80u);
            // Push of R3 and R14: R3 goes to SP-8 and R14 to SP-4, SequentialSaving is subtracted
            // for the two-word transfer, and SP then drops by 8.
            uint _t50 = ctx.R13;
            var _a50 = (uint)(_t50 - 8);
            Memory.Write32(_a50, ctx.R3);
            Memory.Write32(_a50 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_a50, 2, true);
            ctx.R13 = _t50 - 8u;
            // A nonzero word at R0+0x3C selects the object at R0+36; zero sends control to L3,
            // which works on the object at R0+64.
            ctx.R2 = Loads.Word((uint)(ctx.R0 + 0x3Cu));
            {
                uint _a = ctx.R2;
                ctx.Z = _a == 0u;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206CEA4u, true);
                goto L3 /*0x206CEA4*/;
            }
            // With R1 nonzero, slot 0x14 of the table at [R0+36] is called with R1 and R2 both set
            // to 3; with R1 zero, L1 calls slot 0x18 instead.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206CE80u, 2, true);
            {
                uint _a = ctx.R1;
                ctx.Z = _a == 0u;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206CE9Au, true);
                goto L1 /*0x206CE9A*/;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206CE80u, 6, true);
            {
                // This add sets only C and V; N and Z are set afterwards from the move of 3, so at
                // the call the flags describe that move.
                uint _a = ctx.R0;
                uint _b = 36u;
                uint _r = (uint)(_a + _b);
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            // R0 now points at the +36 object; its first word is a table pointer, and the function
            // address is read from table+0x14.
            ctx.R3 = Loads.Word(ctx.R0);
            ctx.R1 = 3u;
            ctx.R3 = Loads.Word((uint)(ctx.R3 + 0x14u));
            ctx.N = (int)3u < 0;
            ctx.Z = 3u == 0u;
            ctx.R2 = 3u;
            // 0x206CE99 is return site 0x206CE98 with bit 0 set for Thumb, and TryResumeAt uses
            // 0x206CE98 so that an unwinding callee can restart at L0.
            ctx.R14 = 0x206CE99u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            ctx.R14 = 0x206CE99u;
            Recomp.LookupFunc(ctx.R3)(ctx);
            // If the callee is unwinding and the target is not this return site, the method
            // returns at once and leaves the frame on the stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206CE98u))
                return;
        L0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206CE80u, 1, true);
            // Pop of R3 and PC: R3 is restored, the saved return word goes into _t52 instead of a
            // register, and SP rises by 8.
            uint _t51 = ctx.R13;
            uint _s51 = _t51;
            ctx.R3 = Memory.Read32(_s51);
            uint _t52 = Memory.Read32(_s51 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_s51, 2, false);
            ctx.R13 = _t51 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t52, (_t52 & 1) != 0);
            // A popped address that differs from _cur is dispatched here, and an address that
            // matches a label in this routine jumps to it.
            if ((_t52 & ~1u) != _cur)
            {
                switch (_t52 & ~1u)
                {
                case 0x206CE98u:
                    goto L0;
                case 0x206CE9Au:
                    goto L1;
                case 0x206CEA2u:
                    goto L2;
                case 0x206CEA4u:
                    goto L3;
                case 0x206CEBAu:
                    goto L4;
                case 0x206CEBCu:
                    goto L5;
                case 0x206CEC6u:
                    goto L7;
                case 0x206CECEu:
                    goto L8;
                }
                // The unsigned subtraction accepts 0x206CE82 to 0x206CECF. For example, 0x206CE80
                // wraps to 0xFFFFFFFE and fails the test, while 0x206CE84, which is not a label,
                // gives 2 and throws JumpError.
                if ((_t52 & ~1u) - 0x206CE82u < 0x4Eu)
                    throw Recomp.JumpError("FUN_0206CE80", 0x206CE98u, _t52);
                // Addresses outside the routine go to IndirectJump, then to TailJump with the R14
                // value read before that jump and with _cur.
                uint _ret51 = ctx.R14;
                Recomp.IndirectJump(ctx, _t52);
                Recomp.TailJump(ctx, _ret51, _cur);
            }
            // Bit 5 of the CPSR (mask 0x20, cleared by 0xFFFFFFDF) is the Thumb state bit; it is
            // set from the low bit of the return address, so the state follows the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_t52 & 1u) << 5),
                0xFF);
            return;
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206CE80u, 3, true) + CPUTiming.FetchCycles(0x206CEA0u, 1, true);
            {
                // L1 takes the same step to R0+36, but this add also sets N and Z. At the call, R2
                // still holds the nonzero +0x3C word and R1 holds the slot 0x18 function address
                // itself.
                uint _a = ctx.R0;
                uint _b = 36u;
                uint _r = (uint)(_a + _b);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word((uint)(ctx.R1 + 0x18u));
            ctx.R14 = 0x206CEA3u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1) != 0);
            ctx.R14 = 0x206CEA3u;
            Recomp.LookupFunc(ctx.R1)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206CEA2u))
                return;
        L2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206CEA0u, 1, true);
            uint _t53 = ctx.R13;
            uint _s53 = _t53;
            ctx.R3 = Memory.Read32(_s53);
            uint _t54 = Memory.Read32(_s53 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_s53, 2, false);
            ctx.R13 = _t53 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t54, (_t54 & 1) != 0);
            if ((_t54 & ~1u) != _cur)
            {
                switch (_t54 & ~1u)
                {
                case 0x206CE98u:
                    goto L0;
                case 0x206CE9Au:
                    goto L1;
                case 0x206CEA2u:
                    goto L2;
                case 0x206CEA4u:
                    goto L3;
                case 0x206CEBAu:
                    goto L4;
                case 0x206CEBCu:
                    goto L5;
                case 0x206CEC6u:
                    goto L7;
                case 0x206CECEu:
                    goto L8;
                }
                if ((_t54 & ~1u) - 0x206CE82u < 0x4Eu)
                    throw Recomp.JumpError("FUN_0206CE80", 0x206CEA2u, _t54);
                uint _ret52 = ctx.R14;
                Recomp.IndirectJump(ctx, _t54);
                Recomp.TailJump(ctx, _ret52, _cur);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_t54 & 1u) << 5),
                0xFF);
            return;
        // L3 is reached when the +0x3C word is zero. R1 zero leads to the slot 0x18 call at L7;
        // otherwise FUN_02027068 is called directly.
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206CEA0u, 2, true);
            {
                uint _a = ctx.R1;
                ctx.Z = _a == 0u;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206CEC6u, true);
                goto L7 /*0x206CEC6*/;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206CEA0u, 7, true);
            // R1 = [R0+0xD4], then R2 is the halfword at R1+0xA. Bit 5 (mask 32) sets the R1
            // argument: halfword 0x0024 gives 0x20, so R1 is 3; 0x0011 gives 0, so L4 sets R1 to
            // 1.
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 0xD4u;
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R2 = Loads.Halfword((uint)(ctx.R1 + 0xAu));
            ctx.R1 = 32u;
            {
                uint _a = ctx.R1;
                uint _b = ctx.R2;
                uint _r = (uint)(_a & _b);
                ctx.Z = _r == 0u;
            }
            if (ctx.Z)
            {
                // The branch to 0x206CEBA is taken by falling through into L4; only its jump cost
                // is charged.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206CEBAu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206CEA0u, 2, true);
                ctx.R1 = 3u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206CEBCu, true);
                goto L5 /*0x206CEBC*/;
            }
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206CEA0u, 1, true);
            ctx.R1 = 1u;
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206CEA0u, 2, true) + CPUTiming.FetchCycles(0x206CEC0u, 2, true);
            {
                // R0 becomes R0+64 and R2 is set to 3, so FUN_02027068 receives the +64 object, 1
                // or 3 in R1, and 3 in R2.
                uint _a = ctx.R0;
                uint _b = 64u;
                uint _r = (uint)(_a + _b);
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            ctx.N = (int)3u < 0;
            ctx.Z = 3u == 0u;
            ctx.R2 = 3u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2027068u, true);
            ctx.R14 = 0x206CEC5u;
            // PushActiveCall and PopActiveCall bracket the direct call with return site 0x206CEC4,
            // the same address TryResumeAt checks before L6.
            Recomp.PushActiveCall(0x206CEC4u);
            Funcs.FUN_02027068(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206CEC4u))
                return;
        L6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206CEC0u, 1, true);
            uint _t55 = ctx.R13;
            uint _s55 = _t55;
            ctx.R3 = Memory.Read32(_s55);
            uint _t56 = Memory.Read32(_s55 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_s55, 2, false);
            ctx.R13 = _t55 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t56, (_t56 & 1) != 0);
            if ((_t56 & ~1u) != _cur)
            {
                switch (_t56 & ~1u)
                {
                case 0x206CE98u:
                    goto L0;
                case 0x206CE9Au:
                    goto L1;
                case 0x206CEA2u:
                    goto L2;
                case 0x206CEA4u:
                    goto L3;
                case 0x206CEBAu:
                    goto L4;
                case 0x206CEBCu:
                    goto L5;
                case 0x206CEC6u:
                    goto L7;
                case 0x206CECEu:
                    goto L8;
                }
                if ((_t56 & ~1u) - 0x206CE82u < 0x4Eu)
                    throw Recomp.JumpError("FUN_0206CE80", 0x206CEC4u, _t56);
                uint _ret53 = ctx.R14;
                Recomp.IndirectJump(ctx, _t56);
                Recomp.TailJump(ctx, _ret53, _cur);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_t56 & 1u) << 5),
                0xFF);
            return;
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206CEC0u, 4, true);
            {
                // L7 runs when both the +0x3C word and R1 are zero. R0 moves to the +64 object,
                // slot 0x18 of its table is called, and R2 still holds the zero +0x3C word.
                uint _a = ctx.R0;
                uint _b = 64u;
                uint _r = (uint)(_a + _b);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word((uint)(ctx.R1 + 0x18u));
            ctx.R14 = 0x206CECFu;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1) != 0);
            ctx.R14 = 0x206CECFu;
            Recomp.LookupFunc(ctx.R1)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206CECEu))
                return;
        L8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206CEC0u, 1, true);
            uint _t57 = ctx.R13;
            uint _s57 = _t57;
            ctx.R3 = Memory.Read32(_s57);
            uint _t58 = Memory.Read32(_s57 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_s57, 2, false);
            ctx.R13 = _t57 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t58, (_t58 & 1) != 0);
            if ((_t58 & ~1u) != _cur)
            {
                switch (_t58 & ~1u)
                {
                case 0x206CE98u:
                    goto L0;
                case 0x206CE9Au:
                    goto L1;
                case 0x206CEA2u:
                    goto L2;
                case 0x206CEA4u:
                    goto L3;
                case 0x206CEBAu:
                    goto L4;
                case 0x206CEBCu:
                    goto L5;
                case 0x206CEC6u:
                    goto L7;
                case 0x206CECEu:
                    goto L8;
                }
                if ((_t58 & ~1u) - 0x206CE82u < 0x4Eu)
                    throw Recomp.JumpError("FUN_0206CE80", 0x206CECEu, _t58);
                uint _ret54 = ctx.R14;
                Recomp.IndirectJump(ctx, _t58);
                Recomp.TailJump(ctx, _ret54, _cur);
            }
            // This last epilogue ends the method, so no return statement follows the CPSR write.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_t58 & 1u) << 5),
                0xFF);

            /* END: 0206CE80 */
        }

    }

}
