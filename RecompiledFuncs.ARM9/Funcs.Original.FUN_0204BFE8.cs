/*
 * Runs an ARM9 Thumb routine against the register file in ctx and emulated Memory. It saves R3-R6
 * and LR and reserves three stack words, then loops: each pass calls FUN_02045898 with fixed
 * arguments and dispatches on its result, through a halfword offset table, to one of four
 * handlers, or to an exit block when the result is above 3. Each handler path either jumps back to
 * the loop head or reaches a common exit, which calls FUN_0205C7B4 with 0 (it was called with 1 on
 * entry), sets R0 to 0 and pops the saved registers. Every call is bracketed by
 * PushActiveCall/PopActiveCall and checked for unwinding, and the TakePendingResume tests at entry
 * let a resumed run re-enter just after a call site or at a block. Cycle costs are added to
 * Scheduler.Cycles throughout, and pending events are handled at block starts once Cycles reaches
 * NextEvent.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        // REGISTERS: R0 R1 R2 R3 R4 R5 R6 R13 R14
        // C FLAGS: none
        // THUMB
        public static void FUN_0204BFE8(RecompContext ctx)
        {
            // NoteEntry runs before the resume check, so an entry is reported both for fresh calls
            // and for resumed ones.
            Recomp.NoteEntry(33865704U);
            // Bit 0 of the incoming LR only marks the caller's instruction state, so it is cleared
            // here. The epilogue compares the popped PC with this value to choose between a plain
            // return and an internal jump or tail jump.
            uint returnAddr = ctx.R14 & ~1U;

            // When a resume is pending, each key is tried in turn. A key is either the value this
            // method gives PushActiveCall at a call site, and then the goto lands just after that
            // call, or a block address this method jumps to. The prologue is skipped on these
            // paths, so the frame at ctx.R13 and the registers must already hold the state of that
            // point. If no key matches, execution falls through to a normal entry.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33865712U))
                {
                    goto L_0204C006;
                }
                if (Recomp.TakePendingResume(33865724U))
                {
                    goto L_0204C00C;
                }
                if (Recomp.TakePendingResume(33865746U))
                {
                    goto L_0204C022;
                }
                if (Recomp.TakePendingResume(33865748U))
                {
                    goto L_0204C024;
                }
                if (Recomp.TakePendingResume(33865752U))
                {
                    goto L_0204C028;
                }
                if (Recomp.TakePendingResume(33865774U))
                {
                    goto L_0204C03E;
                }
                if (Recomp.TakePendingResume(33865780U))
                {
                    goto L_0204C044;
                }
                if (Recomp.TakePendingResume(33865796U))
                {
                    goto L_0204C054;
                }
                if (Recomp.TakePendingResume(33865798U))
                {
                    goto L_0204C056;
                }
                if (Recomp.TakePendingResume(33865804U))
                {
                    goto L_0204C05C;
                }
                if (Recomp.TakePendingResume(33865824U))
                {
                    goto L_0204C070;
                }
                if (Recomp.TakePendingResume(33865828U))
                {
                    goto L_0204C074;
                }
                if (Recomp.TakePendingResume(33865840U))
                {
                    goto L_0204C080;
                }
                if (Recomp.TakePendingResume(33865860U))
                {
                    goto L_0204C094;
                }
                if (Recomp.TakePendingResume(33865874U))
                {
                    goto L_0204C0A2;
                }
                if (Recomp.TakePendingResume(33865888U))
                {
                    goto L_0204C0B0;
                }
                if (Recomp.TakePendingResume(33865892U))
                {
                    goto L_0204C0B4;
                }
                if (Recomp.TakePendingResume(33865898U))
                {
                    goto L_0204C0BA;
                }
                if (Recomp.TakePendingResume(33865902U))
                {
                    goto L_0204C0BE;
                }
                if (Recomp.TakePendingResume(33865908U))
                {
                    goto L_0204C0C4;
                }
                if (Recomp.TakePendingResume(33865912U))
                {
                    goto L_0204C0C8;
                }
                if (Recomp.TakePendingResume(33865916U))
                {
                    goto L_0204C0CC;
                }
                if (Recomp.TakePendingResume(33865920U))
                {
                    goto L_0204C0D0;
                }
                if (Recomp.TakePendingResume(33865922U))
                {
                    goto L_0204C0D2;
                }
                if (Recomp.TakePendingResume(33865926U))
                {
                    goto L_0204C0D6;
                }
                if (Recomp.TakePendingResume(33865944U))
                {
                    goto L_0204C0E8;
                }
                if (Recomp.TakePendingResume(33865966U))
                {
                    goto L_0204C0FE;
                }
                if (Recomp.TakePendingResume(33865968U))
                {
                    goto L_0204C100;
                }
                if (Recomp.TakePendingResume(33865974U))
                {
                    goto L_0204C106;
                }
                if (Recomp.TakePendingResume(33865984U))
                {
                    goto L_0204C110;
                }
                if (Recomp.TakePendingResume(33865988U))
                {
                    goto L_0204C114;
                }
                if (Recomp.TakePendingResume(33865996U))
                {
                    goto L_0204C11C;
                }
                if (Recomp.TakePendingResume(33866002U))
                {
                    goto L_0204C122;
                }
                if (Recomp.TakePendingResume(33866004U))
                {
                    goto L_0204C124;
                }
                if (Recomp.TakePendingResume(33866008U))
                {
                    goto L_0204C128;
                }
                if (Recomp.TakePendingResume(33866014U))
                {
                    goto L_0204C12E;
                }
                if (Recomp.TakePendingResume(33866024U))
                {
                    goto L_0204C138;
                }
                if (Recomp.TakePendingResume(33866028U))
                {
                    goto L_0204C13C;
                }
                if (Recomp.TakePendingResume(33866036U))
                {
                    goto L_0204C144;
                }
                if (Recomp.TakePendingResume(33866044U))
                {
                    goto L_0204C14C;
                }
                if (Recomp.TakePendingResume(33866054U))
                {
                    goto L_0204C156;
                }
                if (Recomp.TakePendingResume(33866060U))
                {
                    goto L_0204C15C;
                }
                if (Recomp.TakePendingResume(33866062U))
                {
                    goto L_0204C15E;
                }
                if (Recomp.TakePendingResume(33866068U))
                {
                    goto L_0204C164;
                }
                if (Recomp.TakePendingResume(33866074U))
                {
                    goto L_0204C16A;
                }
                if (Recomp.TakePendingResume(33866078U))
                {
                    goto L_0204C16E;
                }
                if (Recomp.TakePendingResume(33866084U))
                {
                    goto L_0204C174;
                }
                if (Recomp.TakePendingResume(33866090U))
                {
                    goto L_0204C17A;
                }
                if (Recomp.TakePendingResume(33866102U))
                {
                    goto L_0204C186;
                }
                if (Recomp.TakePendingResume(33866106U))
                {
                    goto L_0204C18A;
                }
                if (Recomp.TakePendingResume(33866112U))
                {
                    goto L_0204C190;
                }
                if (Recomp.TakePendingResume(33866118U))
                {
                    goto L_0204C196;
                }
                if (Recomp.TakePendingResume(33866130U))
                {
                    goto L_0204C1A2;
                }
                if (Recomp.TakePendingResume(33866136U))
                {
                    goto L_0204C1A8;
                }
            }
            // The fetch cost of the prologue is charged first, so the event check below sees it
            // before the frame is built.
            Scheduler.Cycles += CPUTiming.FetchCycles(33865696U, 4);
            Recomp.NoteBlock(ctx, 33865704U);
            // HandleEvents runs only once the accumulated cycles have reached the scheduler's next
            // event time. The same check recurs at every block start marked by NoteBlock.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33865704U);
            }
            // This is a push of {R3-R6, LR}: five words stored upward from SP-20, with R3 lowest
            // and LR at SP-4. The epilogue reads them back at the same offsets.
            uint Rsp0 = ctx.R13;
            uint Rsp1 = Rsp0 - 20U;
            Memory.Write32(Rsp1, ctx.R3);
            Memory.Write32(Rsp1 + 4U, ctx.R4);
            Memory.Write32(Rsp1 + 8U, ctx.R5);
            Memory.Write32(Rsp1 + 12U, ctx.R6);
            Memory.Write32(Rsp1 + 16U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(Rsp1, 5, true);
            ctx.R13 = (Rsp0 - 20U);
            // Three more words are reserved below the saved registers. They hold the stack
            // arguments written before each call to FUN_02045898, and the epilogue releases them
            // with a 12-byte add before popping.
            ctx.R13 -= 12U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084U);
            // LR is set to the resume key plus 1, for example 33865712 becomes 33865713. Bit 0 set
            // marks a Thumb return, the same bit returnAddr strips at entry.
            ctx.R14 = (33865713U);
            // If the callee leaves the runtime unwinding, TryResumeAt decides whether execution
            // carries on after the call or this method returns at once. Returning at once lets the
            // unwind move outward; every call below follows the same pattern.
            Recomp.PushActiveCall(33865712U);
            FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33865712U))
            {
                return;
            }
        L_0204C006:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865696U, 6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33866144U);
            // R4 is zeroed and its low halfword is stored at offset 2 of the block at 34590188.
            // The exit path at L_0204C196 writes 1 to the same halfword, while the exit via
            // L_0204C1A2 leaves it as the handlers left it.
            ctx.R0 = ((uint)(34590188));
            ctx.R4 = (0U);
            Memory.Write16(ctx.R0 + 2U, (ushort)ctx.R4);
            // MOVS-style move: R0 = 1 and N/Z are set from it. It is the argument to FUN_0205C7B4,
            // which the common exit calls again with 0.
            uint Rdst0 = ((uint)1);
            ctx.N = ((int)Rdst0) < 0;
            ctx.Z = Rdst0 == 0;
            ctx.R0 = (Rdst0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33933236U);
            ctx.R14 = (33865725U);
            Recomp.PushActiveCall(33865724U);
            FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33865724U))
            {
                return;
            }
        L_0204C00C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865696U, 2);
            Scheduler.Cycles += CPUTiming.FetchCycles(33865728U, 7);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33866148U);
            // R4 is still 0 from the store above, so this reads entry 0 of the byte table at
            // 35256308, sign-extended to 32 bits. It serves as a record index.
            ctx.R0 = ((uint)(35256308));
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R4);
            // The index times 112 gives the offset of a 112-byte record, the same stride the later
            // scans use. For example, index 2 gives offset 224.
            ctx.R0 = (112U);
            ctx.R2 = (ctx.R1);
            uint Rsrc0 = ((uint)(ctx.R0 * ctx.R2));
            uint Rdst1 = (Rsrc0);
            ctx.R2 = (Rdst1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33866152U);
            // 35261400 is 35261388 plus 12, so this reads byte 12 of the selected record in the
            // table that the scans at 35261388 also read at offset 12.
            ctx.R0 = ((uint)(35261400));
            ctx.R0 = (Memory.Read8(ctx.R0 + ctx.R2));
            // The record byte is compared with 6. C && !Z is unsigned "higher", so a byte of 7 or
            // more branches to L_0204C022 and loads 775053904, while 0 through 6 load the other
            // constant and skip to L_0204C024. For example, 7 - 6 = 1 sets C and clears Z.
            uint Rop0 = ctx.R0;
            uint Ra0 = Rop0;
            uint Rb0 = 6;
            uint Rs0 = Ra0 - Rb0;
            ctx.N = ((int)Rs0) < 0;
            ctx.Z = Rs0 == 0;
            ctx.C = Ra0 >= Rb0;
            // C means no borrow (a >= b unsigned). V is set when a and b differ in sign and the
            // result's sign differs from a, which is signed overflow of a - b. For example,
            // 0x80000000 - 6 = 0x7FFFFFFA sets V. This is the flag pattern of every compare in
            // this method.
            ctx.V = ((int)((Ra0 ^ Rb0) & (Ra0 ^ Rs0))) < 0;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33865746U);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33865728U, 2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33866156U);
                ctx.R0 = ((uint)(2298847514U));
                Scheduler.Cycles += CPUTiming.JumpCycles(33865748U);
                goto L_0204C024;
            }
        L_0204C022:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865728U, 1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33866160U);
            ctx.R0 = ((uint)(775053904U));
        L_0204C024:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865728U, 2);
            Recomp.NoteBlock(ctx, 33865748U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33865748U);
            }
            // FUN_0203C160 receives whichever R0 constant the preceding path loaded. L_0204C186
            // also jumps to L_0204C024 with its own constant, then falls into the loop head.
            Scheduler.Cycles += CPUTiming.JumpCycles(33800544U);
            ctx.R14 = (33865753U);
            Recomp.PushActiveCall(33865752U);
            FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33865752U))
            {
                return;
            }
        L_0204C028:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865728U, 4);
            Scheduler.Cycles += CPUTiming.FetchCycles(33865760U, 7);
            // This block is the loop head. Every non-exit path jumps back here, so the event check
            // runs once per pass.
            Recomp.NoteBlock(ctx, 33865752U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33865752U);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33866164U);
            ctx.R0 = ((uint)(484180843U));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33866168U);
            ctx.R1 = ((uint)(1392352170U));
            // Stack arguments for FUN_02045898: [SP] holds the constant just loaded, and R0 is
            // then zeroed and stored to [SP+4] and [SP+8].
            Memory.Write32(ctx.R13, ctx.R0);
            uint Rdst2 = ((uint)0);
            ctx.N = ((int)Rdst2) < 0;
            ctx.Z = Rdst2 == 0;
            ctx.R0 = (Rdst2);
            Memory.Write32(ctx.R13 + 4U, ctx.R0);
            Memory.Write32(ctx.R13 + 8U, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33866172U);
            // R0, R2 and R3 get fresh constants, and R1 was set above, so all four register
            // arguments are fixed on every pass.
            ctx.R0 = ((uint)(3421817360U));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33866176U);
            ctx.R2 = ((uint)(637184828U));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33866180U);
            ctx.R3 = ((uint)(3147710111U));
            Scheduler.Cycles += CPUTiming.JumpCycles(33839256U);
            ctx.R14 = (33865775U);
            Recomp.PushActiveCall(33865774U);
            FUN_02045898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33865774U))
            {
                return;
            }
        L_0204C03E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865760U, 3);
            // Adding 0 copies FUN_02045898's result into R4 and sets N/Z from it. R4 keeps that
            // value across the call to FUN_0203D8F4 and selects the handler below.
            uint Ra1 = ctx.R0;
            uint Rb1 = (0);
            uint Rs1 = (Ra1 + Rb1);
            ctx.N = ((int)Rs1) < 0;
            ctx.Z = Rs1 == 0;
            // For an addition, C is the unsigned carry (the sum wrapped below the first operand).
            // Adding 0 can neither carry nor overflow, so C and V end up clear.
            ctx.C = Rs1 < Ra1;
            ctx.V = ((int)((Ra1 ^ Rs1) & (Rb1 ^ Rs1))) < 0;
            ctx.R4 = (Rs1);
            Scheduler.Cycles += CPUTiming.JumpCycles(33806580U);
            ctx.R14 = (33865781U);
            Recomp.PushActiveCall(33865780U);
            FUN_0203D8F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33865780U))
            {
                return;
            }
        L_0204C044:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865760U, 3);
            // R4 - 2 is compared unsigned with 1. Only R4 = 2 or 3 gives R1 <= 1 and falls
            // through. Every other value goes to L_0204C056, including 0 and 1, which wrap to
            // 0xFFFFFFFE and 0xFFFFFFFF. For example, R4 = 5 gives 3 > 1 and branches.
            ctx.R1 = (ctx.R4 - 2U);
            uint Ra2 = ctx.R1;
            uint Rb2 = ((uint)1);
            uint Rs2 = Ra2 - Rb2;
            ctx.Z = Rs2 == 0;
            ctx.C = Ra2 >= Rb2;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33865798U);
                goto L_0204C056;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33865760U, 2);
            // For R4 of 2 or 3, the R0 returned by FUN_0203D8F4 must equal 1 to take the call
            // below. Any other value goes to the dispatch at L_0204C056.
            uint Ra3 = ctx.R0;
            uint Rb3 = ((uint)1);
            uint Rs3 = Ra3 - Rb3;
            ctx.N = ((int)Rs3) < 0;
            ctx.Z = Rs3 == 0;
            ctx.C = Ra3 >= Rb3;
            ctx.V = ((int)((Ra3 ^ Rb3) & (Ra3 ^ Rs3))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33865798U);
                goto L_0204C056;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33865760U, 1);
            Scheduler.Cycles += CPUTiming.FetchCycles(33865792U, 2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33866184U);
            // This path calls FUN_0203C0D8 with a constant and then returns straight to the loop
            // head, without going through the handler table.
            ctx.R0 = ((uint)(3527542358U));
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408U);
            ctx.R14 = (33865797U);
            Recomp.PushActiveCall(33865796U);
            FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33865796U))
            {
                return;
            }
        L_0204C054:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865792U, 1);
            // The loop continues at L_0204C028 with the same fixed arguments, so only the callees'
            // state can change the next result.
            Scheduler.Cycles += CPUTiming.JumpCycles(33865752U);
            goto L_0204C028;
        L_0204C056:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865792U, 2);
            // R4 is compared unsigned with 3. !C || Z means lower or same, so 0 to 3 go to the
            // table switch. Anything above 3, including values with the top bit set, goes to the
            // exit block at L_0204C196.
            uint Ra4 = ctx.R4;
            uint Rb4 = ((uint)3);
            uint Rs4 = Ra4 - Rb4;
            ctx.Z = Rs4 == 0;
            ctx.C = Ra4 >= Rb4;
            ctx.V = ((int)((Ra4 ^ Rb4) & (Ra4 ^ Rs4))) < 0;
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33865804U);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33865792U, 1);
                Scheduler.Cycles += CPUTiming.JumpCycles(33866118U);
                goto L_0204C196;
            }
        L_0204C05C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865792U, 6);
            // R0 = R4 * 2 + 33865810 and the halfword is read at R0 + 6, so entry k sits at
            // 33865816 + 2k. For example, R4 = 3 reads the halfword at 33865822.
            uint Ra5 = ctx.R4;
            uint Rb5 = ctx.R4;
            uint Rs5 = (Ra5 + Rb5);
            ctx.V = ((int)((Ra5 ^ Rs5) & (Rb5 ^ Rs5))) < 0;
            ctx.R0 = (Rs5);
            ctx.R0 = ctx.R0 + 33865810U;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 6U);
            // Shifting left then arithmetically right by 16 sign-extends the halfword, so entries
            // above 0x7FFF become negative offsets.
            ctx.R0 = ctx.R0 << 16;
            uint Rdst3 = ((uint)((int)ctx.R0 >> 16));
            ctx.N = ((int)Rdst3) < 0;
            ctx.Z = Rdst3 == 0;
            ctx.C = (ctx.R0 & 32768) != 0;
            ctx.R0 = (Rdst3);
            // The jump target is 33865818 plus the signed offset. Offsets 6, 256, 266 and 288 give
            // 33865824, 33866074, 33866084 and 33866106, the four handlers below; for example,
            // 33865818 + 6 = 33865824, which is L_0204C070.
            uint Rs6 = (33865818U + ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(Rs6);
            switch ((Rs6 & ~1U))
            {
            case 33865824U:
                goto L_0204C070;
            case 33866074U:
                goto L_0204C16A;
            case 33866084U:
                goto L_0204C174;
            case 33866106U:
                goto L_0204C18A;
            default:
                // Any other target throws, carrying this routine's name, the dispatch site and the
                // computed target.
                throw Recomp.SwitchError("FUN_0204BFE8", (uint)33865814, Rs6);
            }
        L_0204C070:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865824U, 2);
            Scheduler.Cycles += CPUTiming.JumpCycles(33804460U);
            ctx.R14 = (33865829U);
            Recomp.PushActiveCall(33865828U);
            FUN_0203D0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33865828U))
            {
                return;
            }
        L_0204C074:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865824U, 2);
            // If FUN_0203D0AC returns 4, the record scan and the other checks are skipped and
            // control goes directly to L_0204C0B4.
            uint Ra6 = ctx.R0;
            uint Rb6 = ((uint)4);
            uint Rs7 = Ra6 - Rb6;
            ctx.N = ((int)Rs7) < 0;
            ctx.Z = Rs7 == 0;
            ctx.C = Ra6 >= Rb6;
            ctx.V = ((int)((Ra6 ^ Rb6) & (Ra6 ^ Rs7))) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33865892U);
                goto L_0204C0B4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33865824U, 4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33866188U);
            // Scan setup: R0 is the base of the 112-byte record table, R1 the record index, R2 the
            // match count and R3 the stride.
            ctx.R0 = ((uint)(35261388));
            ctx.R2 = (0U);
            ctx.R1 = (0U);
            ctx.R3 = (112U);
        L_0204C080:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865824U, 6);
            Recomp.NoteBlock(ctx, 33865840U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33865840U);
            }
            // Record address = base + index * 112. For example, index 3 gives 35261388 + 336 =
            // 35261724. R4 is reused as scratch, so FUN_02045898's result is gone after this
            // point.
            ctx.R4 = (ctx.R1);
            uint Rsrc1 = ((uint)(ctx.R3 * ctx.R4));
            uint Rdst4 = (Rsrc1);
            ctx.R4 = (Rdst4);
            ctx.R5 = (ctx.R0 + ctx.R4);
            // A zero halfword at +16 sends control straight to the index step without reading byte
            // +12, so such records are never counted.
            ctx.R4 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 16U);
            uint Rop1 = ctx.R4;
            ctx.Z = Rop1 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33865860U);
                goto L_0204C094;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33865824U, 2);
            Scheduler.Cycles += CPUTiming.FetchCycles(33865856U, 1);
            // A record is counted only when its byte at +12 is exactly 15.
            ctx.R4 = (Memory.Read8(ctx.R5 + 12U));
            uint Rop2 = ctx.R4;
            uint Ra7 = Rop2;
            uint Rb7 = 15;
            uint Rs8 = Ra7 - Rb7;
            ctx.Z = Rs8 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33865860U);
                goto L_0204C094;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33865856U, 1);
            // R2 counts matching records. Only whether it is zero matters after the loop.
            ctx.R2 = (ctx.R2 + 1U);
        L_0204C094:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865856U, 3);
            // The index is advanced before the test, so the last record checked is index 31.
            ctx.R1 = (ctx.R1 + 1U);
            uint Ra8 = ctx.R1;
            uint Rb8 = ((uint)32);
            uint Rs9 = Ra8 - Rb8;
            ctx.N = ((int)Rs9) < 0;
            ctx.V = ((int)((Ra8 ^ Rb8) & (Ra8 ^ Rs9))) < 0;
            // N != V after R1 - 32 is a signed less-than, so indices 0 through 31 are visited and
            // the loop ends after 32 records.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33865840U);
                goto L_0204C080;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33865856U, 2);
            // Any counted record sends control to L_0204C0D2. With none counted, FUN_0203D0AC must
            // return 3 and FUN_020C9EE4 must return 0 to reach L_0204C0B4; failing either check
            // also goes to L_0204C0D2.
            uint Ra9 = ctx.R2;
            uint Rb9 = ((uint)0);
            uint Rs10 = Ra9 - Rb9;
            ctx.N = ((int)Rs10) < 0;
            ctx.Z = Rs10 == 0;
            ctx.C = Ra9 >= Rb9;
            ctx.V = ((int)((Ra9 ^ Rb9) & (Ra9 ^ Rs10))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33865922U);
                goto L_0204C0D2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33865856U, 2);
            Scheduler.Cycles += CPUTiming.JumpCycles(33804460U);
            ctx.R14 = (33865875U);
            Recomp.PushActiveCall(33865874U);
            FUN_0203D0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33865874U))
            {
                return;
            }
        L_0204C0A2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865856U, 2);
            uint Ra10 = ctx.R0;
            uint Rb10 = ((uint)3);
            uint Rs11 = Ra10 - Rb10;
            ctx.N = ((int)Rs11) < 0;
            ctx.Z = Rs11 == 0;
            ctx.C = Ra10 >= Rb10;
            ctx.V = ((int)((Ra10 ^ Rb10) & (Ra10 ^ Rs11))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33865922U);
                goto L_0204C0D2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33865856U, 5);
            // R0 = 203 << 2 = 812 and R1 = 0 are the arguments to FUN_020C9EE4.
            ctx.R0 = (203U);
            uint Rop3 = ctx.R0;
            uint Rs12 = (Rop3 << (int)2);
            // A shift left by 2 moves bit 30 out into C. Bit 30 of 203 is 0, so C ends clear.
            ctx.C = (Rop3 & 1073741824) != 0;
            ctx.R0 = (Rs12);
            uint Rdst5 = ((uint)0);
            ctx.N = ((int)Rdst5) < 0;
            ctx.Z = Rdst5 == 0;
            ctx.R1 = (Rdst5);
            Scheduler.Cycles += CPUTiming.JumpCycles(34381540U);
            ctx.R14 = (33865889U);
            Recomp.PushActiveCall(33865888U);
            FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33865888U))
            {
                return;
            }
        L_0204C0B0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865888U, 2);
            // Only a zero result from FUN_020C9EE4 falls into L_0204C0B4.
            uint Ra11 = ctx.R0;
            uint Rb11 = ((uint)0);
            uint Rs13 = Ra11 - Rb11;
            ctx.N = ((int)Rs13) < 0;
            ctx.Z = Rs13 == 0;
            ctx.C = Ra11 >= Rb11;
            ctx.V = ((int)((Ra11 ^ Rb11) & (Ra11 ^ Rs13))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33865922U);
                goto L_0204C0D2;
            }
        L_0204C0B4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865888U, 3);
            // At L_0204C0B4, FUN_0203C160 is called with a constant, then FUN_0203C2F8. A result
            // of 2 loads another constant for FUN_0203C0D8; any other result calls FUN_0204BC0C
            // instead.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33866192U);
            ctx.R0 = ((uint)(1728823350U));
            Scheduler.Cycles += CPUTiming.JumpCycles(33800544U);
            ctx.R14 = (33865899U);
            Recomp.PushActiveCall(33865898U);
            FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33865898U))
            {
                return;
            }
        L_0204C0BA:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865888U, 2);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800952U);
            ctx.R14 = (33865903U);
            Recomp.PushActiveCall(33865902U);
            FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33865902U))
            {
                return;
            }
        L_0204C0BE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865888U, 2);
            // FUN_0203C2F8's R0 decides the path. The same test on 2 recurs after L_0204C110 and
            // L_0204C138.
            uint Ra12 = ctx.R0;
            uint Rb12 = ((uint)2);
            uint Rs14 = Ra12 - Rb12;
            ctx.N = ((int)Rs14) < 0;
            ctx.Z = Rs14 == 0;
            ctx.C = Ra12 >= Rb12;
            ctx.V = ((int)((Ra12 ^ Rb12) & (Ra12 ^ Rs14))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33865916U);
                goto L_0204C0CC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33865888U, 1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33866196U);
            ctx.R0 = ((uint)(4184823189U));
        L_0204C0C4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865888U, 2);
            Recomp.NoteBlock(ctx, 33865908U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33865908U);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408U);
            ctx.R14 = (33865913U);
            Recomp.PushActiveCall(33865912U);
            FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33865912U))
            {
                return;
            }
        L_0204C0C8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865888U, 2);
            Recomp.NoteBlock(ctx, 33865912U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33865912U);
            }
            // Forcing R0 to 0 makes L_0204C164 return to the loop head rather than exit.
            // L_0204C122 and L_0204C15C also come here.
            ctx.R0 = (0U);
            Scheduler.Cycles += CPUTiming.JumpCycles(33866068U);
            goto L_0204C164;
        L_0204C0CC:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865888U, 2);
            // FUN_0204BC0C's R0 is passed unchanged to the test at L_0204C164: a nonzero value
            // exits the loop, and zero loops.
            Scheduler.Cycles += CPUTiming.JumpCycles(33864716U);
            ctx.R14 = (33865921U);
            Recomp.PushActiveCall(33865920U);
            FUN_0204BC0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33865920U))
            {
                return;
            }
        L_0204C0D0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865920U, 1);
            Scheduler.Cycles += CPUTiming.JumpCycles(33866068U);
            goto L_0204C164;
        L_0204C0D2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865920U, 2);
            // At L_0204C0D2, if FUN_0203D0AC does not return 3, control goes to L_0204C124.
            // Otherwise the four entries of the byte table at 35256308 are checked.
            Scheduler.Cycles += CPUTiming.JumpCycles(33804460U);
            ctx.R14 = (33865927U);
            Recomp.PushActiveCall(33865926U);
            FUN_0203D0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33865926U))
            {
                return;
            }
        L_0204C0D6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865920U, 2);
            uint Ra13 = ctx.R0;
            uint Rb13 = ((uint)3);
            uint Rs15 = Ra13 - Rb13;
            ctx.N = ((int)Rs15) < 0;
            ctx.Z = Rs15 == 0;
            ctx.C = Ra13 >= Rb13;
            ctx.V = ((int)((Ra13 ^ Rb13) & (Ra13 ^ Rs15))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33866004U);
                goto L_0204C124;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33865920U, 7);
            // R1 is the record base, R4 the byte table, R5 the entry index starting at 0, and R6
            // the 112-byte stride.
            ctx.R0 = (112U);
            ctx.R5 = (0U);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33866188U);
            ctx.R1 = ((uint)(35261388));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33866148U);
            ctx.R4 = ((uint)(35256308));
            ctx.R6 = (112U);
            // 112 - 113 wraps to 0xFFFFFFFF, which equals a byte of -1 after sign extension.
            // Entries holding -1 are therefore skipped.
            ctx.R0 = ctx.R0 - 113U;
            Scheduler.Cycles += CPUTiming.JumpCycles(33865968U);
            goto L_0204C100;
        L_0204C0E8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865920U, 3);
            Recomp.NoteBlock(ctx, 33865944U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33865944U);
            }
            // Entry R5 is read sign-extended so that a stored -1 compares equal to the 0xFFFFFFFF
            // in R0.
            ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R5);
            uint Ra14 = ctx.R3 - ctx.R0;
            ctx.Z = Ra14 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33865966U);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33865920U, 1);
                Scheduler.Cycles += CPUTiming.FetchCycles(33865952U, 5);
                // Any other entry indexes a 112-byte record, and its byte at +12 is tested. For
                // example, entry value 2 checks the byte at 35261388 + 224 + 12.
                ctx.R2 = (ctx.R3);
                uint Rsrc2 = ((uint)(ctx.R6 * ctx.R2));
                uint Rdst6 = (Rsrc2);
                ctx.R2 = (Rdst6);
                ctx.R2 = ctx.R1 + ctx.R2;
                ctx.R2 = (Memory.Read8(ctx.R2 + 12U));
                uint Rop4 = ctx.R2;
                uint Ra15 = Rop4 - 15;
                ctx.Z = Ra15 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33865966U);
                }
                else
                {
                    // The first entry whose record byte is 15 ends the scan early with R0 = 1.
                    Scheduler.Cycles += CPUTiming.FetchCycles(33865952U, 2);
                    ctx.R0 = (1U);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33865974U);
                    goto L_0204C106;
                }
            }
        L_0204C0FE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865952U, 1);
            ctx.R5 = (ctx.R5 + 1U);
        L_0204C100:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865952U, 2);
            // The signed test R5 < 4 keeps scanning entries 0 to 3. After all four pass without a
            // match, R0 becomes 0.
            uint Ra16 = ctx.R5;
            uint Rb14 = ((uint)4);
            uint Rs16 = Ra16 - Rb14;
            ctx.N = ((int)Rs16) < 0;
            ctx.V = ((int)((Ra16 ^ Rb14) & (Ra16 ^ Rs16))) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33865944U);
                goto L_0204C0E8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33865952U, 1);
            // Zero here means no entry pointed at a record whose byte at +12 is 15.
            ctx.R0 = (0U);
        L_0204C106:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865952U, 2);
            // R0 = 1 (a match) goes to L_0204C124. R0 = 0 continues with FUN_0203C160 and
            // FUN_0203C2F8.
            uint Ra17 = ctx.R0;
            uint Rb15 = ((uint)0);
            uint Rs17 = Ra17 - Rb15;
            ctx.N = ((int)Rs17) < 0;
            ctx.Z = Rs17 == 0;
            ctx.C = Ra17 >= Rb15;
            ctx.V = ((int)((Ra17 ^ Rb15) & (Ra17 ^ Rs17))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33866004U);
                goto L_0204C124;
            }
            // The constant loaded here is the one passed to FUN_0203C160 on the no-match path.
            Scheduler.Cycles += CPUTiming.FetchCycles(33865952U, 3);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33866200U);
            ctx.R0 = ((uint)(2232242536U));
            Scheduler.Cycles += CPUTiming.JumpCycles(33800544U);
            ctx.R14 = (33865985U);
            Recomp.PushActiveCall(33865984U);
            FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33865984U))
            {
                return;
            }
        L_0204C110:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865984U, 2);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800952U);
            ctx.R14 = (33865989U);
            Recomp.PushActiveCall(33865988U);
            FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33865988U))
            {
                return;
            }
        L_0204C114:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865984U, 2);
            // A result of 2 loads a constant and joins L_0204C0C4. Anything else reaches
            // L_0204C11C, which calls FUN_0204BF24 with R0 = 1 and then loops through L_0204C0C8.
            uint Ra18 = ctx.R0;
            uint Rb16 = ((uint)2);
            uint Rs18 = Ra18 - Rb16;
            ctx.N = ((int)Rs18) < 0;
            ctx.Z = Rs18 == 0;
            ctx.C = Ra18 >= Rb16;
            ctx.V = ((int)((Ra18 ^ Rb16) & (Ra18 ^ Rs18))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33865996U);
                goto L_0204C11C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33865984U, 2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33866204U);
            ctx.R0 = ((uint)(3394029487U));
            Scheduler.Cycles += CPUTiming.JumpCycles(33865908U);
            goto L_0204C0C4;
        L_0204C11C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865984U, 3);
            // R0 = 1 is FUN_0204BF24's argument here. The call at L_0204C15E passes 0 instead.
            uint Rdst9 = ((uint)1);
            ctx.N = ((int)Rdst9) < 0;
            ctx.Z = Rdst9 == 0;
            ctx.R0 = (Rdst9);
            Scheduler.Cycles += CPUTiming.JumpCycles(33865508U);
            ctx.R14 = (33866003U);
            Recomp.PushActiveCall(33866002U);
            FUN_0204BF24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33866002U))
            {
                return;
            }
        L_0204C122:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865984U, 1);
            Scheduler.Cycles += CPUTiming.JumpCycles(33865912U);
            goto L_0204C0C8;
        L_0204C124:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865984U, 2);
            Scheduler.Cycles += CPUTiming.JumpCycles(33804460U);
            ctx.R14 = (33866009U);
            Recomp.PushActiveCall(33866008U);
            FUN_0203D0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33866008U))
            {
                return;
            }
        L_0204C128:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865984U, 3);
            // The add of 0 moves FUN_0203D0AC's result into R4 so that it outlives the next call,
            // which returns its own value in R0.
            uint Ra19 = ctx.R0;
            uint Rb17 = (0);
            uint Rs19 = (Ra19 + Rb17);
            ctx.N = ((int)Rs19) < 0;
            ctx.Z = Rs19 == 0;
            ctx.C = Rs19 < Ra19;
            ctx.V = ((int)((Ra19 ^ Rs19) & (Rb17 ^ Rs19))) < 0;
            ctx.R4 = (Rs19);
            Scheduler.Cycles += CPUTiming.JumpCycles(33806580U);
            ctx.R14 = (33866015U);
            Recomp.PushActiveCall(33866014U);
            FUN_0203D8F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33866014U))
            {
                return;
            }
        L_0204C12E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33865984U, 1);
            Scheduler.Cycles += CPUTiming.FetchCycles(33866016U, 1);
            // Equal values take the FUN_0203C160/FUN_0203C2F8 sequence. Unequal values go to
            // L_0204C15E.
            uint Ra20 = ctx.R4;
            uint Rb18 = ctx.R0;
            uint Rs20 = Ra20 - Rb18;
            ctx.N = ((int)Rs20) < 0;
            ctx.Z = Rs20 == 0;
            ctx.C = Ra20 >= Rb18;
            ctx.V = ((int)((Ra20 ^ Rb18) & (Ra20 ^ Rs20))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33866062U);
                goto L_0204C15E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33866016U, 3);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33866208U);
            ctx.R0 = ((uint)(2389206275U));
            Scheduler.Cycles += CPUTiming.JumpCycles(33800544U);
            ctx.R14 = (33866025U);
            Recomp.PushActiveCall(33866024U);
            FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33866024U))
            {
                return;
            }
        L_0204C138:
            Scheduler.Cycles += CPUTiming.FetchCycles(33866016U, 2);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800952U);
            ctx.R14 = (33866029U);
            Recomp.PushActiveCall(33866028U);
            FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33866028U))
            {
                return;
            }
        L_0204C13C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33866016U, 2);
            // A result of 2 loads a constant and joins L_0204C0C4. Anything else goes to
            // L_0204C144.
            uint Ra21 = ctx.R0;
            uint Rb19 = ((uint)2);
            uint Rs21 = Ra21 - Rb19;
            ctx.N = ((int)Rs21) < 0;
            ctx.Z = Rs21 == 0;
            ctx.C = Ra21 >= Rb19;
            ctx.V = ((int)((Ra21 ^ Rb19) & (Ra21 ^ Rs21))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33866036U);
                goto L_0204C144;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33866016U, 2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33866212U);
            ctx.R0 = ((uint)(392246457U));
            Scheduler.Cycles += CPUTiming.JumpCycles(33865908U);
            goto L_0204C0C4;
        L_0204C144:
            Scheduler.Cycles += CPUTiming.FetchCycles(33866016U, 4);
            // R4 and R0 are both zeroed before FUN_0204BD3C. With R4 still 0, R1 = R4 - 1 =
            // 0xFFFFFFFF, so a return of 0xFFFFFFFF skips FUN_0203D848 and FUN_0203C0D8 and loops
            // via L_0204C15C.
            ctx.R4 = (0U);
            ctx.N = ((int)0) < 0;
            ctx.Z = 0 == 0;
            uint Rop5 = ((uint)0);
            ctx.R0 = Rop5;
            Scheduler.Cycles += CPUTiming.JumpCycles(33865020U);
            ctx.R14 = (33866045U);
            Recomp.PushActiveCall(33866044U);
            FUN_0204BD3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33866044U))
            {
                return;
            }
        L_0204C14C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33866016U, 2);
            Scheduler.Cycles += CPUTiming.FetchCycles(33866048U, 1);
            // The sentinel is built from R4 instead of being loaded directly, so it depends on R4
            // still holding 0 after the call.
            ctx.R1 = (ctx.R4 - 1U);
            uint Ra22 = ctx.R0;
            uint Rb20 = ctx.R1;
            uint Rs22 = Ra22 - Rb20;
            ctx.N = ((int)Rs22) < 0;
            ctx.Z = Rs22 == 0;
            ctx.C = Ra22 >= Rb20;
            ctx.V = ((int)((Ra22 ^ Rb20) & (Ra22 ^ Rs22))) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33866060U);
                goto L_0204C15C;
            }
            // Any other return from FUN_0204BD3C calls FUN_0203D848, then FUN_0203C0D8 with a
            // constant, and then loops.
            Scheduler.Cycles += CPUTiming.FetchCycles(33866048U, 2);
            Scheduler.Cycles += CPUTiming.JumpCycles(33806408U);
            ctx.R14 = (33866055U);
            Recomp.PushActiveCall(33866054U);
            FUN_0203D848(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33866054U))
            {
                return;
            }
        L_0204C156:
            Scheduler.Cycles += CPUTiming.FetchCycles(33866048U, 3);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33866216U);
            ctx.R0 = ((uint)(2279483688U));
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408U);
            ctx.R14 = (33866061U);
            Recomp.PushActiveCall(33866060U);
            FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33866060U))
            {
                return;
            }
        L_0204C15C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33866048U, 1);
            Scheduler.Cycles += CPUTiming.JumpCycles(33865912U);
            goto L_0204C0C8;
        L_0204C15E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33866048U, 3);
            uint Rdst10 = ((uint)0);
            ctx.N = ((int)Rdst10) < 0;
            ctx.Z = Rdst10 == 0;
            ctx.R0 = (Rdst10);
            Scheduler.Cycles += CPUTiming.JumpCycles(33865508U);
            ctx.R14 = (33866069U);
            Recomp.PushActiveCall(33866068U);
            FUN_0204BF24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33866068U))
            {
                return;
            }
        L_0204C164:
            Scheduler.Cycles += CPUTiming.FetchCycles(33866048U, 2);
            // At L_0204C164, a nonzero R0 leaves the loop through L_0204C1A2, which skips the
            // store of 1 done at L_0204C196; zero returns to the loop head.
            uint Ra23 = ctx.R0;
            uint Rb21 = ((uint)0);
            uint Rs23 = Ra23 - Rb21;
            ctx.Z = Rs23 == 0;
            ctx.C = Ra23 >= Rb21;
            ctx.V = ((int)((Ra23 ^ Rb21) & (Ra23 ^ Rs23))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33866130U);
                goto L_0204C1A2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33866048U, 1);
            Scheduler.Cycles += CPUTiming.JumpCycles(33865752U);
            goto L_0204C028;
        L_0204C16A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33866048U, 2);
            // Handler at L_0204C16A: FUN_0204BC0C is called with the registers as left by
            // FUN_0203D8F4 and the dispatch.
            Scheduler.Cycles += CPUTiming.JumpCycles(33864716U);
            ctx.R14 = (33866079U);
            Recomp.PushActiveCall(33866078U);
            FUN_0204BC0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33866078U))
            {
                return;
            }
        L_0204C16E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33866048U, 1);
            Scheduler.Cycles += CPUTiming.FetchCycles(33866080U, 1);
            // As at L_0204C164, a nonzero R0 exits and zero loops.
            uint Ra24 = ctx.R0;
            uint Rb22 = ((uint)0);
            uint Rs24 = Ra24 - Rb22;
            ctx.Z = Rs24 == 0;
            ctx.C = Ra24 >= Rb22;
            ctx.V = ((int)((Ra24 ^ Rb22) & (Ra24 ^ Rs24))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33866130U);
                goto L_0204C1A2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33866080U, 1);
            Scheduler.Cycles += CPUTiming.JumpCycles(33865752U);
            goto L_0204C028;
        L_0204C174:
            Scheduler.Cycles += CPUTiming.FetchCycles(33866080U, 3);
            // The handler at L_0204C174 always loops. It calls FUN_0203C160 with one constant and
            // FUN_02041C18 with R0 = 0 and R1-R3 = 1, then passes another constant through
            // L_0204C024 back to the loop head.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33866220U);
            ctx.R0 = ((uint)(3411621655U));
            Scheduler.Cycles += CPUTiming.JumpCycles(33800544U);
            ctx.R14 = (33866091U);
            Recomp.PushActiveCall(33866090U);
            FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33866090U))
            {
                return;
            }
        L_0204C17A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33866080U, 6);
            // These four registers are FUN_02041C18's arguments, and only R3's move sets N/Z.
            ctx.R0 = (0U);
            ctx.R1 = (1U);
            ctx.R2 = (1U);
            uint Rdst11 = ((uint)1);
            ctx.N = ((int)Rdst11) < 0;
            ctx.Z = Rdst11 == 0;
            ctx.R3 = (Rdst11);
            Scheduler.Cycles += CPUTiming.JumpCycles(33823768U);
            ctx.R14 = (33866103U);
            Recomp.PushActiveCall(33866102U);
            FUN_02041C18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33866102U))
            {
                return;
            }
        L_0204C186:
            Scheduler.Cycles += CPUTiming.FetchCycles(33866080U, 2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33866224U);
            // This constant is passed in R0 to the FUN_0203C160 call at L_0204C024.
            ctx.R0 = ((uint)(3160278913U));
            Scheduler.Cycles += CPUTiming.JumpCycles(33865748U);
            goto L_0204C024;
        L_0204C18A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33866080U, 3);
            // The handler at L_0204C18A calls FUN_0204BAD0 with R0 = 0. A nonzero result exits,
            // and zero loops.
            uint Rdst12 = ((uint)0);
            ctx.N = ((int)Rdst12) < 0;
            ctx.Z = Rdst12 == 0;
            ctx.R0 = (Rdst12);
            Scheduler.Cycles += CPUTiming.JumpCycles(33864400U);
            ctx.R14 = (33866113U);
            Recomp.PushActiveCall(33866112U);
            FUN_0204BAD0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33866112U))
            {
                return;
            }
        L_0204C190:
            Scheduler.Cycles += CPUTiming.FetchCycles(33866112U, 2);
            // Same exit-or-loop test as at L_0204C164 and L_0204C16E.
            uint Ra25 = ctx.R0;
            uint Rb23 = ((uint)0);
            uint Rs25 = Ra25 - Rb23;
            ctx.Z = Rs25 == 0;
            ctx.C = Ra25 >= Rb23;
            ctx.V = ((int)((Ra25 ^ Rb23) & (Ra25 ^ Rs25))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33866130U);
                goto L_0204C1A2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33866112U, 1);
            Scheduler.Cycles += CPUTiming.JumpCycles(33865752U);
            goto L_0204C028;
        L_0204C196:
            Scheduler.Cycles += CPUTiming.FetchCycles(33866112U, 6);
            // On the normal path, this block at L_0204C196 is reached only when FUN_02045898
            // returned a value above 3. It sets the halfword at 34590188 + 2 to 1 (zeroed at
            // entry), then calls FUN_0203C0D8 with a constant before the common exit.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33866144U);
            ctx.R0 = ((uint)(34590188));
            uint Rdst7 = ((uint)1);
            ctx.N = ((int)Rdst7) < 0;
            ctx.Z = Rdst7 == 0;
            ctx.R1 = (Rdst7);
            Memory.Write16(ctx.R0 + 2U, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33866228U);
            ctx.R0 = ((uint)(269283488U));
            Scheduler.Cycles += CPUTiming.JumpCycles(33800408U);
            ctx.R14 = (33866131U);
            Recomp.PushActiveCall(33866130U);
            FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33866130U))
            {
                return;
            }
        L_0204C1A2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33866112U, 3);
            // At the common exit, FUN_0205C7B4 is called with 0, the counterpart of the call with
            // 1 at entry.
            uint Rdst8 = ((uint)0);
            ctx.N = ((int)Rdst8) < 0;
            ctx.Z = Rdst8 == 0;
            ctx.R0 = (Rdst8);
            Scheduler.Cycles += CPUTiming.JumpCycles(33933236U);
            ctx.R14 = (33866137U);
            Recomp.PushActiveCall(33866136U);
            FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33866136U))
            {
                return;
            }
        L_0204C1A8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33866112U, 3);
            // R0 = 0 is the value left in R0 on every path that returns through this epilogue.
            uint Rop6 = ((uint)0);
            ctx.N = ((int)Rop6) < 0;
            ctx.Z = Rop6 == 0;
            ctx.R0 = (Rop6);
            // The three argument words are released first, so Rp0 points at the saved R3 and the
            // five words are read at the offsets the prologue used.
            ctx.R13 += 12U;
            uint Rp0 = ctx.R13;
            var Rsp2 = Rp0;
            // R3-R6 get their entry values back. The saved LR word is read as the new PC instead
            // of being restored to R14.
            ctx.R3 = Memory.Read32(Rsp2);
            ctx.R4 = Memory.Read32(Rsp2 + 4U);
            ctx.R5 = Memory.Read32(Rsp2 + 8U);
            ctx.R6 = Memory.Read32(Rsp2 + 12U);
            uint Rpc0 = Memory.Read32(Rsp2 + 16U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(Rsp2, 5, false);
            ctx.R13 = Rp0 + 20U;
            // JumpCycles is charged with the popped PC and its bit 0, which marks a Thumb target.
            Scheduler.Cycles += CPUTiming.JumpCycles(Rpc0, (Rpc0 & 1U) != 0U);
            // If the popped PC equals the caller's return address, execution skips the switch and
            // returns after the CPSR update. Otherwise, a PC that matches a label here continues
            // inside this method.
            if ((Rpc0 & ~1U) != (returnAddr))
            {
                switch ((Rpc0 & ~1U))
                {
                    // Every case is a block address within this method, so a saved word that
                    // points back into the routine continues there instead of leaving it.
                    case 33865746U:
                        goto L_0204C022;
                    case 33865748U:
                        goto L_0204C024;
                    case 33865752U:
                        goto L_0204C028;
                    case 33865798U:
                        goto L_0204C056;
                    case 33865804U:
                        goto L_0204C05C;
                    case 33865824U:
                        goto L_0204C070;
                    case 33865840U:
                        goto L_0204C080;
                    case 33865860U:
                        goto L_0204C094;
                    case 33865892U:
                        goto L_0204C0B4;
                    case 33865908U:
                        goto L_0204C0C4;
                    case 33865912U:
                        goto L_0204C0C8;
                    case 33865916U:
                        goto L_0204C0CC;
                    case 33865922U:
                        goto L_0204C0D2;
                    case 33865944U:
                        goto L_0204C0E8;
                    case 33865966U:
                        goto L_0204C0FE;
                    case 33865968U:
                        goto L_0204C100;
                    case 33865974U:
                        goto L_0204C106;
                    case 33865996U:
                        goto L_0204C11C;
                    case 33866004U:
                        goto L_0204C124;
                    case 33866036U:
                        goto L_0204C144;
                    case 33866060U:
                        goto L_0204C15C;
                    case 33866062U:
                        goto L_0204C15E;
                    case 33866068U:
                        goto L_0204C164;
                    case 33866074U:
                        goto L_0204C16A;
                    case 33866084U:
                        goto L_0204C174;
                    case 33866106U:
                        goto L_0204C18A;
                    case 33866118U:
                        goto L_0204C196;
                    case 33866130U:
                        goto L_0204C1A2;
                    default:
                        // The unsigned subtraction checks both bounds at once: a PC below 33865706
                        // wraps to a huge value. For example, 33865700 - 33865706 = 0xFFFFFFFA,
                        // which is not below 526. So only 33865706 to 33866231 throws JumpError,
                        // and any PC outside that range is jumped to.
                        if ((Rpc0 & ~1U) - (33865706U) < (526U))
                        {
                            throw Recomp.JumpError("FUN_0204BFE8", (uint)33866140, Rpc0);
                        }
                        // ctx.R14 is captured before IndirectJump, so TailJump receives the link
                        // value as it was when the jump began, along with this method's own return
                        // address.
                        uint ReturnLRa = ctx.R14;
                        Recomp.IndirectJump(ctx, Rpc0);
                        Recomp.TailJump(ctx, ReturnLRa, returnAddr);
                        break;
                }
            }
            // CPSR bit 5, the Thumb state bit, is replaced with bit 0 of the return address; all
            // other bits are kept.
            ctx.WriteCPSR(ctx.CPSR & ~32U | (Rpc0 & 1U) << 5, 255);
            return;
        }
    }
}
