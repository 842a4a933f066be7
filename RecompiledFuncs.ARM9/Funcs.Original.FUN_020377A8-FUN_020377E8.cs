/*
 * Two routines run guest Thumb functions against a shared register context ctx, emulated memory
 * and a cycle scheduler, and both follow one pattern. Each saves four registers, reserves a
 * 16-byte local block and calls FUN_020A532C on its R0 argument. It stores that result and the
 * argument into the block, then passes the block's address to FUN_02032D04 with R1 set to
 * successive selectors, and hands the results to a final callee. Both return 0 in R0 after
 * restoring registers and checking the popped return address against the one they were entered
 * with. A label follows each call, so a pending resume jumps straight past the matching call.
 */
using global::System;
using global::LibRecomp.ARM9;
using global::NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Queries FUN_02032D04 with selectors 0, 1 and 2 and ends with FUN_0205EE58.
            /// </summary>
            public static void FUN_020377A8(LibRecomp.RecompContext ctx)
            {
                // NoteEntry gets this routine's own address in decimal: 33781672 is 0x020377A8.
                Recomp.NoteEntry(33781672u);
                // Entry return address with bit 0 (the Thumb marker) cleared; the epilogue
                // compares the popped return address against it to tell a plain return from a
                // redirected one.
                uint lr_27 = ctx.R14 & ~(uint)1u;
                // On a pending resume the prologue is skipped. The first return point that
                // TakePendingResume accepts picks the label just after that call, with registers
                // and stack taken from ctx as they stand. If none is accepted, execution falls
                // through to the normal entry.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020377B2u)) goto Lresume_20377B2;
                    if (Recomp.TakePendingResume(0x020377C4u)) goto Lresume_20377C4;
                    if (Recomp.TakePendingResume(0x020377CEu)) goto Lresume_20377CE;
                    if (Recomp.TakePendingResume(0x020377D8u)) goto Lresume_20377D8;
                    if (Recomp.TakePendingResume(0x020377E2u)) goto Lresume_20377E2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020377A0u, 5, true);

                Recomp.NoteBlock(ctx, 0x020377A8u);
                // Pending scheduler events run before the body once the cycle count reaches
                // NextEvent, so timed work is serviced at this block boundary.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020377A8u);
            uint sp_f0 = ctx.R13;
                uint sp_488 = sp_f0 - 16;
                // Saves R4, R5, R6 and R14 as four consecutive words ending at the entry SP, with
                // R4 at the lowest address; the epilogue reads them back in the same order.
                Memory.Write32(sp_488, ctx.R4);
                Memory.Write32(sp_488 + 4, ctx.R5);
                Memory.Write32(sp_488 + 8, ctx.R6);
                Memory.Write32(sp_488 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_488, 4, true);
                ctx.R13 = sp_f0 - 16;
                // A second 16 bytes below the saved registers form the local block whose address
                // is later passed to FUN_02032D04; SP ends 32 bytes below its entry value.
                ctx.R13 = ctx.R13 - 16;
                uint r0_31 = ctx.R0;
                // Adding zero copies R0 into R4 while setting flags as ADDS would: N and Z follow
                // the value, and C and V always come out false because adding 0 cannot carry or
                // overflow.
                uint r4_117 = 0;
                uint r4_23 = r0_31 + r4_117;
                ctx.N = (int)r4_23 < 0; ctx.Z = r4_23 == 0; ctx.C = r4_23 < r0_31;
                ctx.V = (int)((r0_31 ^ r4_23) & (r4_117 ^ r4_23)) < 0;
                ctx.R4 = r4_23;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, true);
                // R14 holds the odd address 0x020377B3, so the callee sees a Thumb return to the
                // next instruction; PushActiveCall records the same point without bit 0.
                ctx.R14 = 0x020377B3u;
                Recomp.PushActiveCall(0x020377B2u);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // If the call left the stack unwinding, the routine continues only when
                // TryResumeAt accepts this return point; otherwise it returns at once without
                // running its epilogue, leaving the saved registers on the emulated stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020377B2u)) return;
        Lresume_20377B2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020377A0u, 7, true) + CPUTiming.FetchCycles(0x020377C0u, 2, true);
                uint r13_23 = ctx.R13;
                // R6 keeps the local block's address across the three FUN_02032D04 calls, since
                // each result overwrites R0.
                ctx.R6 = r13_23;
                uint r0_33 = ctx.R0;
                // Block layout: words 0 and 2 hold FUN_020A532C's result, and words 1 and 3 hold
                // the original R0 argument kept in R4.
                Memory.Write32(ctx.R13 + 8u, r0_33);
                uint r0_35 = ctx.R0;
                Memory.Write32(ctx.R13, r0_35);
                uint r6_7 = ctx.R6;
                uint r0_36 = 0;
                uint r0_37 = r6_7 + r0_36;
                ctx.C = r0_37 < r6_7;
                ctx.V = (int)((r6_7 ^ r0_37) & (r0_36 ^ r0_37)) < 0;
                ctx.R0 = r0_37;
                // Flags are fixed rather than computed because moving the constant 0 into R1
                // always gives N clear and Z set.
                ctx.N = false; ctx.Z = true;
                // R1 is the selector for FUN_02032D04, which is called with 0, 1 and 2 in turn on
                // the same block.
                ctx.R1 = 0;
                Memory.Write32(ctx.R13 + 12u, ctx.R4);
                Memory.Write32(ctx.R13 + 4u, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
                ctx.R14 = 0x020377C5u;
                Recomp.PushActiveCall(0x020377C4u);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020377C4u)) return;
        Lresume_20377C4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020377C0u, 5, true);
                uint r0_38 = ctx.R0;
                // The selector 0 result goes to R5; R4 can be reused because the argument is
                // already stored in the block.
                ctx.R5 = r0_38;
                uint r6_8 = ctx.R6;
                uint r0_39 = 0;
                uint r0_40 = r6_8 + r0_39;
                ctx.C = r0_40 < r6_8;
                ctx.V = (int)((r6_8 ^ r0_40) & (r0_39 ^ r0_40)) < 0;
                ctx.R0 = r0_40;
                // Moving the constant 1 into R1 leaves N and Z both clear.
                ctx.N = false; ctx.Z = false;
                ctx.R1 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
                ctx.R14 = 0x020377CFu;
                Recomp.PushActiveCall(0x020377CEu);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020377CEu)) return;
        Lresume_20377CE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020377C0u, 5, true);
                uint r0_41 = ctx.R0;
                ctx.R4 = r0_41;
                uint r6_9 = ctx.R6;
                uint r0_42 = 0;
                uint r0_43 = r6_9 + r0_42;
                ctx.C = r0_43 < r6_9;
                ctx.V = (int)((r6_9 ^ r0_43) & (r0_42 ^ r0_43)) < 0;
                ctx.R0 = r0_43;
                ctx.N = false; ctx.Z = false;
                ctx.R1 = 2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
                ctx.R14 = 0x020377D9u;
                Recomp.PushActiveCall(0x020377D8u);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020377D8u)) return;
        Lresume_20377D8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020377C0u, 4, true) + CPUTiming.FetchCycles(0x020377E0u, 1, true);
                uint r0_44 = ctx.R0;
                // The final call receives the selector 0 result in R0, the selector 1 result in R1
                // and the selector 2 result in R2.
                ctx.R2 = r0_44;
                uint r5_14 = ctx.R5;
                ctx.R0 = r5_14;
                uint r4_120 = ctx.R4;
                uint r1_11 = 0;
                uint r1_12 = r4_120 + r1_11;
                ctx.N = (int)r1_12 < 0; ctx.Z = r1_12 == 0; ctx.C = r1_12 < r4_120;
                ctx.V = (int)((r4_120 ^ r1_12) & (r1_11 ^ r1_12)) < 0;
                ctx.R1 = r1_12;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205EE58u, true);
                ctx.R14 = 0x020377E3u;
                Recomp.PushActiveCall(0x020377E2u);
                Funcs.FUN_0205EE58(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020377E2u)) return;
        Lresume_20377E2:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020377E0u, 3, true);
                ctx.N = false; ctx.Z = true;
                // R0 is forced to 0 whatever FUN_0205EE58 returned.
                ctx.R0 = 0;
                // Dropping the 16-byte local block first puts SP on the saved registers, which are
                // read in push order before SP advances another 16 to its entry value.
                ctx.R13 = ctx.R13 + 16;
                uint sp_167 = ctx.R13;
                uint sp_191 = sp_167;
                ctx.R4 = Memory.Read32(sp_191);
                ctx.R5 = Memory.Read32(sp_191 + 4);
                ctx.R6 = Memory.Read32(sp_191 + 8);
                // The saved R14 goes to no register; it serves only as the return target checked
                // below.
                uint sp_490 = Memory.Read32(sp_191 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_191, 4, false);
                ctx.R13 = sp_167 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(sp_490, (sp_490 & 1) != 0u);
                // A popped address equal to the entry return address is a normal return and skips
                // this block. An address from 0x020377AA to 0x020377E7 (33781674 plus up to 61)
                // lies inside this routine's own body and raises JumpError. Any other address goes
                // through IndirectJump and then TailJump with the current R14 and the entry return
                // address.
                if ((sp_490 & ~(uint)1u) != lr_27) { if (unchecked((sp_490 & ~(uint)1u) - 33781674u) < 62u) throw Recomp.JumpError("FUN_020377A8", 0x020377E6u, sp_490); uint tco_4 = ctx.R14; Recomp.IndirectJump(ctx, sp_490); Recomp.TailJump(ctx, tco_4, lr_27); }
                // Sets CPSR bit 5 (the Thumb bit) from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((sp_490 & 1) << 5), 255);
            }
            /// <summary>
            /// Same shape as FUN_020377A8 but saves R3, R4 and R5, keeps the block address in R5,
            /// uses only selectors 0 and 1, and ends with FUN_0205ED48; 33781736 is 0x020377E8.
            /// </summary>
            public static void FUN_020377E8(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(33781736u);
                uint lr_27 = ctx.R14 & ~(uint)1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020377F2u)) goto Lresume_20377F2;
                    if (Recomp.TakePendingResume(0x02037804u)) goto Lresume_2037804;
                    if (Recomp.TakePendingResume(0x0203780Eu)) goto Lresume_203780E;
                    if (Recomp.TakePendingResume(0x02037816u)) goto Lresume_2037816;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020377E0u, 5, true);

                Recomp.NoteBlock(ctx, 0x020377E8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020377E8u);
            uint sp_f0 = ctx.R13;
                uint sp_488 = sp_f0 - 16;
                // Saving R3 as well keeps the pushed area at four words, the layout the epilogue
                // reads back.
                Memory.Write32(sp_488, ctx.R3);
                Memory.Write32(sp_488 + 4, ctx.R4);
                Memory.Write32(sp_488 + 8, ctx.R5);
                Memory.Write32(sp_488 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_488, 4, true);
                ctx.R13 = sp_f0 - 16;
                ctx.R13 = ctx.R13 - 16;
                uint r0_31 = ctx.R0;
                uint r4_117 = 0;
                uint r4_23 = r0_31 + r4_117;
                ctx.N = (int)r4_23 < 0; ctx.Z = r4_23 == 0; ctx.C = r4_23 < r0_31;
                ctx.V = (int)((r0_31 ^ r4_23) & (r4_117 ^ r4_23)) < 0;
                ctx.R4 = r4_23;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, true);
                ctx.R14 = 0x020377F3u;
                Recomp.PushActiveCall(0x020377F2u);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020377F2u)) return;
        Lresume_20377F2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020377E0u, 7, true) + CPUTiming.FetchCycles(0x02037800u, 2, true);
                uint r13_23 = ctx.R13;
                // R5 holds the local block's address across both selector calls, as R6 does in the
                // first routine.
                ctx.R5 = r13_23;
                uint r0_33 = ctx.R0;
                Memory.Write32(ctx.R13 + 8u, r0_33);
                uint r0_35 = ctx.R0;
                Memory.Write32(ctx.R13, r0_35);
                uint r5_6 = ctx.R5;
                uint r0_36 = 0;
                uint r0_37 = r5_6 + r0_36;
                ctx.C = r0_37 < r5_6;
                ctx.V = (int)((r5_6 ^ r0_37) & (r0_36 ^ r0_37)) < 0;
                ctx.R0 = r0_37;
                ctx.N = false; ctx.Z = true;
                ctx.R1 = 0;
                Memory.Write32(ctx.R13 + 12u, ctx.R4);
                Memory.Write32(ctx.R13 + 4u, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
                ctx.R14 = 0x02037805u;
                Recomp.PushActiveCall(0x02037804u);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02037804u)) return;
        Lresume_2037804:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02037800u, 5, true);
                uint r0_38 = ctx.R0;
                // The selector 0 result moves to R4, overwriting the argument copy already stored
                // in the block.
                ctx.R4 = r0_38;
                uint r5_7 = ctx.R5;
                uint r0_39 = 0;
                uint r0_40 = r5_7 + r0_39;
                ctx.C = r0_40 < r5_7;
                ctx.V = (int)((r5_7 ^ r0_40) & (r0_39 ^ r0_40)) < 0;
                ctx.R0 = r0_40;
                ctx.N = false; ctx.Z = false;
                ctx.R1 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
                ctx.R14 = 0x0203780Fu;
                Recomp.PushActiveCall(0x0203780Eu);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203780Eu)) return;
        Lresume_203780E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02037800u, 4, true);
                uint r0_41 = ctx.R0;
                // The selector 1 result becomes R1 and the selector 0 result becomes R0 for
                // FUN_0205ED48.
                ctx.R1 = r0_41;
                uint r4_120 = ctx.R4;
                uint r0_42 = 0;
                uint r0_43 = r4_120 + r0_42;
                ctx.N = (int)r0_43 < 0; ctx.Z = r0_43 == 0; ctx.C = r0_43 < r4_120;
                ctx.V = (int)((r4_120 ^ r0_43) & (r0_42 ^ r0_43)) < 0;
                ctx.R0 = r0_43;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ED48u, true);
                ctx.R14 = 0x02037817u;
                Recomp.PushActiveCall(0x02037816u);
                Funcs.FUN_0205ED48(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02037816u)) return;
        Lresume_2037816:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02037800u, 3, true);
                ctx.N = false; ctx.Z = true;
                // As in the first routine, R0 is forced to 0 on return.
                ctx.R0 = 0;
                ctx.R13 = ctx.R13 + 16;
                uint sp_167 = ctx.R13;
                uint sp_191 = sp_167;
                ctx.R3 = Memory.Read32(sp_191);
                ctx.R4 = Memory.Read32(sp_191 + 4);
                ctx.R5 = Memory.Read32(sp_191 + 8);
                uint sp_490 = Memory.Read32(sp_191 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_191, 4, false);
                ctx.R13 = sp_167 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(sp_490, (sp_490 & 1) != 0u);
                // Here the own-body range runs from 0x020377EA to 0x0203781B, 33781738 plus at
                // most 49; an address in it raises JumpError, which reports 0x0203781A.
                if ((sp_490 & ~(uint)1u) != lr_27) { if (unchecked((sp_490 & ~(uint)1u) - 33781738u) < 50u) throw Recomp.JumpError("FUN_020377E8", 0x0203781Au, sp_490); uint tco_4 = ctx.R14; Recomp.IndirectJump(ctx, sp_490); Recomp.TailJump(ctx, tco_4, lr_27); }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((sp_490 & 1) << 5), 255);
            }
        }
    }
}
