// Function: FUN_02074A08 at 0x02074A08
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Runs a guest ARM9 Thumb routine on the registers and memory in ctx. It pushes R4–R7 and
        /// R14, reserves 452 more bytes of stack, and sets up locals at SP+8, SP+32, SP+56 and
        /// SP+384 through a chain of calls. It polls FUN_0203356C until it returns nonzero, repeats
        /// the FUN_020302FC setup, makes 90 calls to FUN_020249A8, then makes its closing calls and
        /// pops the saved registers. Each call sets R14, records the call with Recomp, and returns
        /// early if unwinding cannot resume at that call's label. The entry dispatch lets a resumed
        /// run jump straight to any of those labels. Cycles go to Scheduler.Cycles, and events are
        /// handled at the entry block and at both loop heads.
        /// </summary>
        public static void FUN_02074A08(RecompContext ctx)
        {
                // Records entry at the routine's start address before any resume dispatch or cycle
                // charge.
                Recomp.NoteEntry(0x2074A08u);

                // Keeps the caller's return address with bit 0 cleared. The epilogue compares the
                // popped return value against it to tell a normal return from a changed one.
                uint _with_thb_tail = ctx.R14 & 0xFFFFFFFEu;
                // While a resume is pending, each candidate label address is offered to
                // TakePendingResume in turn. The first one accepted jumps straight to that label
                // and skips the prologue, so the frame and registers must already be in the state
                // that label expects.
                if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x2074A14u)) goto L_2074A14; if (Recomp.TakePendingResume(0x2074A1Au)) goto L_2074A1A; if (Recomp.TakePendingResume(0x2074A2Au)) goto L_2074A2A; if (Recomp.TakePendingResume(0x2074A36u)) goto L_2074A36; if (Recomp.TakePendingResume(0x2074A42u)) goto L_2074A42; if (Recomp.TakePendingResume(0x2074A4Au)) goto L_2074A4A; if (Recomp.TakePendingResume(0x2074A50u)) goto L_2074A50; if (Recomp.TakePendingResume(0x2074A58u)) goto L_2074A58; if (Recomp.TakePendingResume(0x2074A68u)) goto L_2074A68; if (Recomp.TakePendingResume(0x2074A7Eu)) goto L_2074A7E; if (Recomp.TakePendingResume(0x2074A90u)) goto L_2074A90; if (Recomp.TakePendingResume(0x2074A9Au)) goto L_2074A9A; if (Recomp.TakePendingResume(0x2074AB2u)) goto L_2074AB2; if (Recomp.TakePendingResume(0x2074AB6u)) goto L_2074AB6; if (Recomp.TakePendingResume(0x2074ABAu)) goto L_2074ABA; if (Recomp.TakePendingResume(0x2074AC0u)) goto L_2074AC0; if (Recomp.TakePendingResume(0x2074AD8u)) goto L_2074AD8; if (Recomp.TakePendingResume(0x2074AE2u)) goto L_2074AE2; if (Recomp.TakePendingResume(0x2074AF8u)) goto L_2074AF8; if (Recomp.TakePendingResume(0x2074AFCu)) goto L_2074AFC; if (Recomp.TakePendingResume(0x2074B08u)) goto L_2074B08; if (Recomp.TakePendingResume(0x2074B12u)) goto L_2074B12; if (Recomp.TakePendingResume(0x2074B1Au)) goto L_2074B1A; if (Recomp.TakePendingResume(0x2074B26u)) goto L_2074B26; if (Recomp.TakePendingResume(0x2074B2Cu)) goto L_2074B2C; if (Recomp.TakePendingResume(0x2074B32u)) goto L_2074B32; }

                // Charges the fetch of the first six halfwords of the block.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2074A00u, 6, true);

                Recomp.NoteBlock(ctx, 0x2074A08u);
                // Runs due scheduler events once the cycle count reaches NextEvent. Events are
                // checked only at block starts, not after every instruction.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2074A08u);

                // Keeps the pre-push stack pointer so SP can be lowered by exactly 20 after the
                // five stores.
                uint _shtmp_76950 = ctx.R13;

                // Lays out a five-word push. R4–R7 go at increasing addresses and R14 goes at the
                // top, at old SP−4.
                uint _bulk_a_77283 = ctx.R13 - 20;
                Memory.Write32(_bulk_a_77283 + 0, ctx.R4);
                Memory.Write32(_bulk_a_77283 + 4, ctx.R5);
                Memory.Write32(_bulk_a_77283 + 8, ctx.R6);
                Memory.Write32(_bulk_a_77283 + 12, ctx.R7);
                Memory.Write32(_bulk_a_77283 + 16, ctx.R14);
                // Credits back part of the charge, since the five stores are sequential.
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_bulk_a_77283, 5, true);;
                // SP now points at the saved R4. The epilogue reads the block back from this
                // address after releasing the 452 bytes.
                ctx.R13 = _shtmp_76950 - 20;

                // Reserves 452 bytes of locals, so the whole frame is 472 bytes.
                ctx.R13 = ctx.R13 - 452;
                // R7 is the address of the local block at SP+32. It is passed as R0 to several
                // calls below.
                ctx.R7 = ctx.R13 + 32;
                uint _t77091 = ctx.R7;
                uint _t77092 = 0;
                uint _t77093 = _t77091 + _t77092;
                // Flags follow a flag-setting add of zero. N and Z come from the value, and C and
                // V always end false because the addend is zero.
                ctx.N = (int)_t77093 < 0; ctx.Z = _t77093 == 0; ctx.C = _t77093 < _t77091; ctx.V = (int)((_t77091 ^ _t77093) & (_t77092 ^ _t77093)) < 0;
                ctx.R0 = _t77093;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x202F9FCu, true);
                // R14 gets the return address with bit 0 set to mark Thumb state. The push and pop
                // bracket the call, so Recomp knows which call site is active if the callee
                // unwinds.
                ctx.R14 = 0x2074A15; Recomp.PushActiveCall(0x2074A14u); Funcs.FUN_0202F9FC(ctx); Recomp.PopActiveCall();
                // If the callee started an unwind, this frame continues only if the resume target
                // is this call's return label. Otherwise it returns and lets the unwind pass
                // through.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2074A14u)) return;

                L_2074A14:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2074A00u, 3, true);
                // R0 is the address of the local at SP+8. The same address is passed again to
                // FUN_020339F4 and FUN_02023118.
                ctx.R0 = ctx.R13 + 8;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20339D8u, true);
                ctx.R14 = 0x2074A1B; Recomp.PushActiveCall(0x2074A1Au); Funcs.FUN_020339D8(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2074A1Au)) return;

                L_2074A1A:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2074A00u, 3, true) + CPUTiming.FetchCycles(0x2074A20u, 5, true);
                ctx.R0 = 0;
                ctx.R1 = 0;
                // The arguments are R0=0, R1=0, R2=1 and R3=16. The closing call to the same
                // function passes 11, 120, 1 and 16.
                ctx.R2 = 1;
                ctx.R3 = 16;
                // R5 and R6 are loaded for later use, not as arguments. R5=1 is the sixth argument
                // of FUN_020302FC, and R6=16 gives 4096 (16<<8) and 524288 (16<<15) below.
                ctx.R5 = 1;
                uint _t77094 = 16;
                ctx.N = (int)_t77094 < 0; ctx.Z = _t77094 == 0;
                ctx.R6 = _t77094;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20CCCA0u, true);
                ctx.R14 = 0x2074A2B; Recomp.PushActiveCall(0x2074A2Au); Funcs.FUN_020CCCA0(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2074A2Au)) return;

                L_2074A2A:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2074A20u, 6, true);
                // Charged as a word load from 0x2074B38, which supplies the constant placed in R0.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2074B38u);
                ctx.R0 = (uint)((int)34612096);
                // R1 points at the SP+8 local set up by FUN_020339D8. R2 and R3 are both zero.
                ctx.R1 = ctx.R13 + 8;
                ctx.R2 = 0;
                uint _t77095 = 0;
                ctx.N = (int)_t77095 < 0; ctx.Z = _t77095 == 0;
                ctx.R3 = _t77095;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x202E420u, true);
                ctx.R14 = 0x2074A37; Recomp.PushActiveCall(0x2074A36u); Funcs.FUN_0202E420(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2074A36u)) return;

                L_2074A36:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2074A20u, 5, true) + CPUTiming.FetchCycles(0x2074A40u, 1, true);
                // The value returned by FUN_0202E420 is kept in R4. It becomes the second argument
                // of FUN_0202FB38 and the only argument of FUN_0202F410.
                ctx.R4 = ctx.R0;
                ctx.R0 = ctx.R7;
                uint _t77096 = ctx.R4;
                uint _t77097 = 0;
                uint _t77098 = _t77096 + _t77097;
                // Only C and V are updated here. N and Z are set by the next move of zero into R2.
                ctx.C = _t77098 < _t77096; ctx.V = (int)((_t77096 ^ _t77098) & (_t77097 ^ _t77098)) < 0;
                ctx.R1 = _t77098;
                uint _t77099 = 0;
                ctx.N = (int)_t77099 < 0; ctx.Z = _t77099 == 0;
                ctx.R2 = _t77099;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x202FB38u, true);
                ctx.R14 = 0x2074A43; Recomp.PushActiveCall(0x2074A42u); Funcs.FUN_0202FB38(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2074A42u)) return;

                L_2074A42:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2074A40u, 4, true);
                // R0 and R1 are the SP+8 local and 0.
                ctx.R0 = ctx.R13 + 8;
                uint _t77100 = 0;
                ctx.N = (int)_t77100 < 0; ctx.Z = _t77100 == 0;
                ctx.R1 = _t77100;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20339F4u, true);
                ctx.R14 = 0x2074A4B; Recomp.PushActiveCall(0x2074A4Au); Funcs.FUN_020339F4(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2074A4Au)) return;

                L_2074A4A:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2074A40u, 3, true);
                uint _t77101 = ctx.R4;
                uint _t77102 = 0;
                uint _t77103 = _t77101 + _t77102;
                ctx.N = (int)_t77103 < 0; ctx.Z = _t77103 == 0; ctx.C = _t77103 < _t77101; ctx.V = (int)((_t77101 ^ _t77103) & (_t77102 ^ _t77103)) < 0;
                // R0 receives the FUN_0202E420 result that is still held in R4.
                ctx.R0 = _t77103;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x202F410u, true);
                ctx.R14 = 0x2074A51; Recomp.PushActiveCall(0x2074A50u); Funcs.FUN_0202F410(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2074A50u)) return;

                L_2074A50:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2074A40u, 4, true);
                uint _t77104 = ctx.R7;
                uint _t77105 = 0;
                uint _t77106 = _t77104 + _t77105;
                ctx.C = _t77106 < _t77104; ctx.V = (int)((_t77104 ^ _t77106) & (_t77105 ^ _t77106)) < 0;
                // R0 is the SP+32 block again, and R1=3 is set next.
                ctx.R0 = _t77106;
                uint _t77107 = 3;
                ctx.N = (int)_t77107 < 0; ctx.Z = _t77107 == 0;
                ctx.R1 = _t77107;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2033A48u, true);
                ctx.R14 = 0x2074A59; Recomp.PushActiveCall(0x2074A58u); Funcs.FUN_02033A48(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2074A58u)) return;

                L_2074A58:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2074A40u, 4, true) + CPUTiming.FetchCycles(0x2074A60u, 4, true);
                // R7 is reused as the address of the local block at SP+384. Its fields at +36, +40
                // and +44 are filled after the call.
                ctx.R7 = ctx.R13 + 384;
                // R4 = 16<<8 = 4096. This value is R1 of this call, is stored at SP+428, and is R3
                // of the first FUN_020302FC call.
                ctx.R4 = ctx.R6 << 8;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2074B3Cu);
                // R2 = 0xFFFFF000 (-4096), charged as a second word load, this one from 0x2074B40.
                ctx.R2 = unchecked((uint)((int)-4096));
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2074B40u);
                ctx.R3 = 410;
                ctx.R0 = ctx.R7;
                uint _t77108 = ctx.R4;
                uint _t77109 = 0;
                uint _t77110 = _t77108 + _t77109;
                ctx.N = (int)_t77110 < 0; ctx.Z = _t77110 == 0; ctx.C = _t77110 < _t77108; ctx.V = (int)((_t77108 ^ _t77110) & (_t77109 ^ _t77110)) < 0;
                ctx.R1 = _t77110;
                // This call is charged a flat two cycles instead of going through
                // CPUTiming.JumpCycles.
                NTRModern.ARM9.Scheduler.Cycles += 2;
                ctx.R14 = 0x2074A69; Recomp.PushActiveCall(0x2074A68u); Funcs.FUN_01FF8764(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2074A68u)) return;

                L_2074A68:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2074A60u, 11, true);
                // Stores 16<<15 = 524288 at SP+420.
                ctx.R0 = ctx.R6 << 15;
                Memory.Write32(ctx.R7 + 36, ctx.R0);
                ctx.R0 = 3;
                uint _t77111 = ctx.R0 << 17;
                // Carry takes bit 15 of the original 3, which is 0. The shifted value 3<<17 =
                // 393216 is stored at SP+424.
                ctx.C = (ctx.R0 & 32768) != 0; ctx.R0 = _t77111;
                Memory.Write32(ctx.R7 + 40, ctx.R0);
                ctx.R0 = 8;
                ctx.R1 = 1;
                // Stores the 4096 placed in R4 before the FUN_01FF8764 call at SP+428.
                Memory.Write32(ctx.R7 + 44, ctx.R4);
                uint _t77112 = 8;
                ctx.N = (int)_t77112 < 0; ctx.Z = _t77112 == 0;
                // R6 becomes 8. The next block derives 8<<8 = 2048 from it, and R0=8 and R1=1 are
                // this call's arguments.
                ctx.R6 = _t77112;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2024758u, true);
                ctx.R14 = 0x2074A7F; Recomp.PushActiveCall(0x2074A7Eu); Funcs.FUN_02024758(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2074A7Eu)) return;

                L_2074A7E:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2074A60u, 1, true) + CPUTiming.FetchCycles(0x2074A80u, 8, true);
                ctx.R0 = 0;
                // Writes the two stacked arguments: 0 at [SP] and R5=1 at [SP+4]. The call gets
                // SP+56, 0, 2048 and 4096 in R0–R3.
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R13 + 56;
                ctx.R1 = 0;
                // 8<<8 = 2048.
                ctx.R2 = ctx.R6 << 8;
                uint _t77113 = ctx.R4;
                uint _t77114 = 0;
                uint _t77115 = _t77113 + _t77114;
                ctx.N = (int)_t77115 < 0; ctx.Z = _t77115 == 0; ctx.C = _t77115 < _t77113; ctx.V = (int)((_t77113 ^ _t77115) & (_t77114 ^ _t77115)) < 0;
                ctx.R3 = _t77115;
                Memory.Write32(ctx.R13 + 4, ctx.R5);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20302FCu, true);
                ctx.R14 = 0x2074A91; Recomp.PushActiveCall(0x2074A90u); Funcs.FUN_020302FC(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2074A90u)) return;

                L_2074A90:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2074A80u, 4, true);
                // Charged as a word load from 0x2074B44, which supplies the base address in R0.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2074B44u);
                ctx.R0 = (uint)((int)34611816);
                // Reads the word at base+28. A nonzero word leaves R5=1 and a zero word clears R5,
                // so R5 holds that word's zero test as a single bit.
                ctx.R0 = Loads.Word(ctx.R0 + 28);
                uint _t77116 = ctx.R0;
                uint _t77117 = 0;
                uint _t77118 = _t77116 - _t77117;
                ctx.Z = _t77118 == 0; ctx.V = (int)((_t77116 ^ _t77117) & (_t77116 ^ _t77118)) < 0;
                // The nonzero case only charges the branch, because the target label comes right
                // after the else block.
                if (!ctx.Z)
                {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2074A9Au, true);
                }
                else
                {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2074A80u, 1, true);
                ctx.R5 = 0;
                }

                L_2074A9A:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2074A80u, 3, true) + CPUTiming.FetchCycles(0x2074AA0u, 9, true);
                ctx.R2 = ctx.R13 + 32;
                // Reads the halfword at SP+92 (R2+60).
                ctx.R0 = Loads.Halfword(ctx.R2 + 60);
                ctx.R1 = 4;
                // Clears bit 2 before it is rewritten from R5.
                ctx.R0 = ctx.R0 & ~ctx.R1;
                ctx.R1 = ctx.R5 << 16;
                ctx.R1 = ctx.R1 >> 16;
                ctx.R1 = ctx.R1 << 31;
                // The shifts copy bit 0 of R5 into bit 2. For example, with R5=1: 1<<16>>16 = 1,
                // then 1<<31 = 0x80000000, then >>29 = 4. With R5=0 the result is 0, so bit 2
                // stays clear.
                uint _t77119 = ctx.R1 >> 29;
                ctx.C = (ctx.R1 & 268435456) != 0; ctx.R1 = _t77119;
                uint _t77120 = ctx.R0 | ctx.R1;
                ctx.N = (int)_t77120 < 0; ctx.Z = _t77120 == 0;
                ctx.R0 = _t77120;
                // Writes back only the low 16 bits with bit 2 updated. The other bits are kept.
                Memory.Write16(ctx.R2 + 60, (ushort)ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20249A8u, true);
                ctx.R14 = 0x2074AB3; Recomp.PushActiveCall(0x2074AB2u); Funcs.FUN_020249A8(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2074AB2u)) return;

                L_2074AB2:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2074AA0u, 2, true);
                // R4 holds the SP+56 local across the polling loop that follows.
                ctx.R4 = ctx.R13 + 56;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2074ABAu, true);
                // Enters the loop at its test, so the first FUN_0203356C check comes right after
                // the FUN_020249A8 call above without a second one.
                goto L_2074ABA;

                L_2074AB6:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2074AA0u, 2, true);
                // Loop head for the retry path. Events are checked on each retry so scheduled work
                // keeps running while this loop waits.
                Recomp.NoteBlock(ctx, 0x2074AB6u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2074AB6u);

                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20249A8u, true);
                ctx.R14 = 0x2074ABB; Recomp.PushActiveCall(0x2074ABAu); Funcs.FUN_020249A8(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2074ABAu)) return;

                L_2074ABA:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2074AA0u, 3, true);
                uint _t77121 = ctx.R4;
                uint _t77122 = 0;
                uint _t77123 = _t77121 + _t77122;
                ctx.N = (int)_t77123 < 0; ctx.Z = _t77123 == 0; ctx.C = _t77123 < _t77121; ctx.V = (int)((_t77121 ^ _t77123) & (_t77122 ^ _t77123)) < 0;
                // The polling test passes the SP+56 local to FUN_0203356C.
                ctx.R0 = _t77123;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x203356Cu, true);
                ctx.R14 = 0x2074AC1; Recomp.PushActiveCall(0x2074AC0u); Funcs.FUN_0203356C(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2074AC0u)) return;

                L_2074AC0:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2074AC0u, 2, true);
                uint _t77124 = ctx.R0;
                uint _t77125 = 0;
                uint _t77126 = _t77124 - _t77125;
                ctx.N = (int)_t77126 < 0; ctx.Z = _t77126 == 0; ctx.C = _t77124 >= _t77125; ctx.V = (int)((_t77124 ^ _t77125) & (_t77124 ^ _t77126)) < 0;
                // A zero result retries through FUN_020249A8. Any nonzero result leaves the loop,
                // and there is no retry limit.
                if (ctx.Z)
                {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2074AB6u, true);
                goto L_2074AB6;
                }

                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2074AC0u, 10, true);
                // R5=1 and R6=0. Zero is stored at [SP] as the fifth argument.
                ctx.R5 = 1;
                ctx.R6 = 0;
                Memory.Write32(ctx.R13, ctx.R6);
                uint _t77127 = ctx.R4;
                uint _t77128 = 0;
                uint _t77129 = _t77127 + _t77128;
                ctx.V = (int)((_t77127 ^ _t77129) & (_t77128 ^ _t77129)) < 0;
                ctx.R0 = _t77129;
                ctx.R1 = 1;
                // The second FUN_020302FC call gets SP+56, 1, 1<<11 = 2048 and 1<<12 = 4096, plus
                // 0 and 1 on the stack. Only R1 differs from the first call, 1 instead of 0.
                ctx.R2 = ctx.R5 << 11;
                uint _t77130 = ctx.R5 << 12;
                // Carry takes bit 20 of R5=1, which is 0.
                ctx.N = (int)_t77130 < 0; ctx.Z = _t77130 == 0; ctx.C = (ctx.R5 & 1048576) != 0;
                ctx.R3 = _t77130;
                Memory.Write32(ctx.R13 + 4, ctx.R5);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20302FCu, true);
                ctx.R14 = 0x2074AD9; Recomp.PushActiveCall(0x2074AD8u); Funcs.FUN_020302FC(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2074AD8u)) return;

                L_2074AD8:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2074AC0u, 4, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2074B44u);
                ctx.R0 = (uint)((int)34611816);
                // Reads the word at base+36, using the same base as the earlier base+28 check.
                ctx.R0 = Loads.Word(ctx.R0 + 36);
                uint _t77131 = ctx.R0;
                uint _t77132 = 0;
                uint _t77133 = _t77131 - _t77132;
                ctx.Z = _t77133 == 0; ctx.V = (int)((_t77131 ^ _t77132) & (_t77131 ^ _t77133)) < 0;
                // A nonzero word keeps R5=1. A zero word copies R6=0 into R5.
                if (!ctx.Z)
                {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2074AE2u, true);
                }
                else
                {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2074AE0u, 1, true);
                uint _t77134 = 0;
                uint _t77135 = ctx.R6 + _t77134;
                ctx.V = (int)((ctx.R6 ^ _t77135) & (_t77134 ^ _t77135)) < 0;
                ctx.R5 = _t77135;
                }

                L_2074AE2:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2074AE0u, 11, true);
                ctx.R2 = ctx.R13 + 32;
                // Rewrites bit 2 of the halfword at SP+92 from bit 0 of R5, in the same way as the
                // earlier update but now based on the base+36 word.
                ctx.R0 = Loads.Halfword(ctx.R2 + 60);
                ctx.R1 = 4;
                // R4=90 is the count for the fixed loop below.
                ctx.R4 = 90;
                ctx.R0 = ctx.R0 & ~ctx.R1;
                ctx.R1 = ctx.R5 << 16;
                ctx.R1 = ctx.R1 >> 16;
                ctx.R1 = ctx.R1 << 31;
                uint _t77136 = ctx.R1 >> 29;
                ctx.C = (ctx.R1 & 268435456) != 0; ctx.R1 = _t77136;
                uint _t77137 = ctx.R0 | ctx.R1;
                ctx.N = (int)_t77137 < 0; ctx.Z = _t77137 == 0;
                ctx.R0 = _t77137;
                Memory.Write16(ctx.R2 + 60, (ushort)ctx.R0);

                L_2074AF8:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2074AE0u, 2, true);

                // Events are handled on every pass of the counted loop.
                Recomp.NoteBlock(ctx, 0x2074AF8u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2074AF8u);

                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20249A8u, true);
                ctx.R14 = 0x2074AFD; Recomp.PushActiveCall(0x2074AFCu); Funcs.FUN_020249A8(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2074AFCu)) return;

                L_2074AFC:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2074AE0u, 2, true) + CPUTiming.FetchCycles(0x2074B00u, 1, true);
                // R4 is decremented after each call. Starting from 90, the calls run with R4 at 90
                // down to 1, so FUN_020249A8 runs exactly 90 times here.
                ctx.R4 = ctx.R4 - 1;
                uint _t77138 = ctx.R4;
                uint _t77139 = 0;
                uint _t77140 = _t77138 - _t77139;
                ctx.N = (int)_t77140 < 0; ctx.Z = _t77140 == 0; ctx.C = _t77138 >= _t77139; ctx.V = (int)((_t77138 ^ _t77139) & (_t77138 ^ _t77140)) < 0;
                // Loops while R4 is greater than zero as a signed value. V is always false for a
                // subtraction of zero, so this reduces to N and Z both clear.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2074AF8u, true);
                goto L_2074AF8;
                }

                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2074B00u, 3, true);
                uint _t77141 = 120;
                ctx.N = (int)_t77141 < 0; ctx.Z = _t77141 == 0;
                // R0=120 is the only argument set for FUN_020CCD44.
                ctx.R0 = _t77141;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20CCD44u, true);
                ctx.R14 = 0x2074B09; Recomp.PushActiveCall(0x2074B08u); Funcs.FUN_020CCD44(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2074B08u)) return;

                L_2074B08:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2074B00u, 5, true);
                ctx.R0 = 120;
                ctx.R1 = 1;
                uint _t77142 = 0;
                ctx.N = (int)_t77142 < 0; ctx.Z = _t77142 == 0;
                // The arguments are R0=120, R1=1 and R2=0.
                ctx.R2 = _t77142;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2024700u, true);
                ctx.R14 = 0x2074B13; Recomp.PushActiveCall(0x2074B12u); Funcs.FUN_02024700(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2074B12u)) return;

                L_2074B12:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2074B00u, 4, true);
                // R4 keeps the SP+32 block address for both FUN_0202FAE4 and the final
                // FUN_0202FA5C call.
                ctx.R4 = ctx.R13 + 32;
                uint _t77143 = ctx.R4;
                uint _t77144 = 0;
                uint _t77145 = _t77143 + _t77144;
                ctx.N = (int)_t77145 < 0; ctx.Z = _t77145 == 0; ctx.C = _t77145 < _t77143; ctx.V = (int)((_t77143 ^ _t77145) & (_t77144 ^ _t77145)) < 0;
                ctx.R0 = _t77145;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x202FAE4u, true);
                ctx.R14 = 0x2074B1B; Recomp.PushActiveCall(0x2074B1Au); Funcs.FUN_0202FAE4(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2074B1Au)) return;

                L_2074B1A:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2074B00u, 3, true) + CPUTiming.FetchCycles(0x2074B20u, 3, true);
                ctx.R0 = 11;
                ctx.R1 = 120;
                ctx.R2 = 1;
                uint _t77146 = 16;
                ctx.N = (int)_t77146 < 0; ctx.Z = _t77146 == 0;
                // The arguments are 11, 120, 1 and 16, the same function and R2/R3 as the first
                // call after FUN_020339D8.
                ctx.R3 = _t77146;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x20CCCA0u, true);
                ctx.R14 = 0x2074B27; Recomp.PushActiveCall(0x2074B26u); Funcs.FUN_020CCCA0(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2074B26u)) return;

                L_2074B26:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2074B20u, 3, true);
                // Passes the SP+8 local once more.
                ctx.R0 = ctx.R13 + 8;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x2023118u, true);
                ctx.R14 = 0x2074B2D; Recomp.PushActiveCall(0x2074B2Cu); Funcs.FUN_02023118(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2074B2Cu)) return;

                L_2074B2C:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x2074B20u, 3, true);
                uint _t77147 = ctx.R4;
                uint _t77148 = 0;
                uint _t77149 = _t77147 + _t77148;
                ctx.N = (int)_t77149 < 0; ctx.Z = _t77149 == 0; ctx.C = _t77149 < _t77147; ctx.V = (int)((_t77147 ^ _t77149) & (_t77148 ^ _t77149)) < 0;
                ctx.R0 = _t77149;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x202FA5Cu, true);
                ctx.R14 = 0x2074B33; Recomp.PushActiveCall(0x2074B32u); Funcs.FUN_0202FA5C(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2074B32u)) return;

                L_2074B32:
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2074B20u, 2, true);
                // Releases the 452-byte local area so SP points back at the saved register block.
                ctx.R13 = ctx.R13 + 452;
                uint _shtmp_76951 = ctx.R13;
                uint _t77150 = ctx.R13;
                ctx.R4 = Memory.Read32(_t77150 + 0);
                ctx.R5 = Memory.Read32(_t77150 + 4);
                ctx.R6 = Memory.Read32(_t77150 + 8);
                ctx.R7 = Memory.Read32(_t77150 + 12);
                // The stored return address is read into a temporary, not into a register, so it
                // can be checked before control leaves.
                uint _t77151 = Memory.Read32(_t77150 + 16);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(_t77150, 5, false);;
                // Lowers the stack by the 20 bytes pushed at entry, which restores the caller's
                // SP.
                ctx.R13 = _shtmp_76951 + 20;
                // Charges the return jump, with Thumb timing chosen by bit 0 of the popped
                // address.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_t77151, (_t77151 & 1) != 0);

                // A popped address equal to the entry return address means a normal return. Any
                // other value is routed below before the CPSR update.
                if ((_t77151 & 0xFFFFFFFEu) != _with_thb_tail)
                    {
                        uint _ls;
                        uint _rp = _t77151 & 0xFFFFFFFEu;
                        // Popped addresses that match a label in this routine resume there, with
                        // the two switches split at 0x2074AB6.
                        if (_rp <= 0x2074AB6u) { switch (_rp) {
                            case 0x2074A9Au: goto L_2074A9A;
                            case 0x2074AB6u: goto L_2074AB6;
                        } } else { switch (_rp) {
                            case 0x2074ABAu: goto L_2074ABA;
                            case 0x2074AE2u: goto L_2074AE2;
                            case 0x2074AF8u: goto L_2074AF8;
                        } }
                        // Any other target inside this routine's range, 0x2074A0A up to but not
                        // including 0x2074B48, raises Recomp.JumpError.
                        if (((_t77151 & 0xFFFFFFFEu) - 0x2074A0Au) < 0x13E )
                            throw Recomp.JumpError("FUN_02074A08", 0x2074B34u, _t77151);
                        // Targets outside the routine keep the current R14 in _ls. Control passes
                        // to Recomp.IndirectJump, then Recomp.TailJump gets _ls and the entry
                        // return address.
                        _ls = ctx.R14;
                        Recomp.IndirectJump(ctx, _t77151);
                        Recomp.TailJump(ctx, _ls, _with_thb_tail);
                    }
                    // Sets CPSR bit 5 (the Thumb state bit) to bit 0 of the current the return
                    // address.
                    ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((_t77151 & 1u) << 5), 255);
            }
    }
}
