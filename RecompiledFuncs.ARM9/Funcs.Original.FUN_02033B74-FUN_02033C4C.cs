/*
 * These routines run guest ARM9 code as C#, charging each step to Scheduler.Cycles and handling
 * events at block boundaries. FUN_02033B74 takes a selector in R0, an amount in R1 and two word
 * pointers in R2 and R3. For selectors 0–9 it jumps through a halfword table to a case that writes
 * a code (186, 170 or 202) to the word at R2 and a value derived from R1 to the word at R3. Larger
 * selectors write both words back unchanged. Several cases get their value from FUN_02033C38, and
 * FUN_02033C4C clears R3 before handing control to static_0_02033C5E.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Computes two outputs from a selector and an amount. On return the word at the incoming
        /// R2 holds a code and the word at the incoming R3 holds a value. R3–R7 and the stack
        /// pointer are restored to their values at entry. The body shares its tail blocks (_L1,
        /// _L3, _L4, _L16, _L25) across cases, so editing one of them changes several selectors at
        /// once.
        /// </summary>
        public static void FUN_02033B74(RecompContext ctx)
        {
            Recomp.NoteEntry(33766260u);
            // Bit 0 of the link register only marks Thumb state, so it is cleared before the value
            // is compared with the popped return address in the epilogue.
            uint _returnTarget = ctx.R14 & ~1u;
            // On a resume after an unwind, control goes straight to the block whose guest address
            // was recorded and skips the prologue. Every address listed here is the start of one
            // label in this body.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33766308u)) goto _L0;
                if (Recomp.TakePendingResume(33766314u)) goto _L1;
                if (Recomp.TakePendingResume(33766318u)) goto _L2;
                if (Recomp.TakePendingResume(33766320u)) goto _L3;
                if (Recomp.TakePendingResume(33766326u)) goto _L4;
                if (Recomp.TakePendingResume(33766330u)) goto _L5;
                if (Recomp.TakePendingResume(33766338u)) goto _L6;
                if (Recomp.TakePendingResume(33766342u)) goto _L7;
                if (Recomp.TakePendingResume(33766350u)) goto _L8;
                if (Recomp.TakePendingResume(33766360u)) goto _L9;
                if (Recomp.TakePendingResume(33766368u)) goto _L10;
                if (Recomp.TakePendingResume(33766372u)) goto _L11;
                if (Recomp.TakePendingResume(33766380u)) goto _L12;
                if (Recomp.TakePendingResume(33766384u)) goto _L13;
                if (Recomp.TakePendingResume(33766392u)) goto _L14;
                if (Recomp.TakePendingResume(33766402u)) goto _L15;
                if (Recomp.TakePendingResume(33766404u)) goto _L16;
                if (Recomp.TakePendingResume(33766410u)) goto _L17;
                if (Recomp.TakePendingResume(33766412u)) goto _L18;
                if (Recomp.TakePendingResume(33766420u)) goto _L19;
                if (Recomp.TakePendingResume(33766424u)) goto _L20;
                if (Recomp.TakePendingResume(33766426u)) goto _L21;
                if (Recomp.TakePendingResume(33766434u)) goto _L22;
                if (Recomp.TakePendingResume(33766438u)) goto _L23;
                if (Recomp.TakePendingResume(33766440u)) goto _L24;
                if (Recomp.TakePendingResume(33766450u)) goto _L25;
            }

            // Cycles for the prologue fetches are charged, and pending events are handled before
            // the prologue writes anything to the guest stack.
            Scheduler.Cycles += CPUTiming.FetchCycles(33766240u, 6, true) + CPUTiming.FetchCycles(33766272u, 2, true);
            Recomp.NoteBlock(ctx, 33766260);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33766260);
            }
            uint r13_0 = (uint)(ctx.R13);
            // This emulates a push of R3–R7 and LR as six words stored upward from SP−24, with LR
            // in the highest slot. _L25 reads them back in the same order. The SequentialSaving
            // refund accounts for the six accesses being sequential.
            uint tmp04AC2A00_0 = r13_0 - 24;
            Memory.Write32(tmp04AC2A00_0 + 0, ctx.R3);
            Memory.Write32(tmp04AC2A00_0 + 4, ctx.R4);
            Memory.Write32(tmp04AC2A00_0 + 8, ctx.R5);
            Memory.Write32(tmp04AC2A00_0 + 12, ctx.R6);
            Memory.Write32(tmp04AC2A00_0 + 16, ctx.R7);
            Memory.Write32(tmp04AC2A00_0 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp04AC2A00_0, 6, true);
            // SP moves only after all six stores, so the frame sits at the new SP exactly as the
            // epilogue expects.
            ctx.R13 = r13_0 - 24;

            // R6 and R7 keep the two output pointers for the epilogue stores. R5 keeps the
            // selector. R4 and R0 are preloaded with the current words, so a path that sets
            // neither of them writes the originals back.
            ctx.R6 = (uint)(ctx.R2);
            ctx.R5 = (uint)(ctx.R0);
            ctx.R7 = (uint)(ctx.R3);
            ctx.R4 = Loads.Word(ctx.R6);
            ctx.R0 = Loads.Word(ctx.R7);
            uint r5_4 = (uint)(ctx.R5);
            // This is an unsigned comparison against 9, and C set with Z clear means R5 > 9. A
            // selector that is negative as a signed value, for example 0xFFFFFFFF, also takes the
            // early exit to _L25.
            uint imm_4 = (uint)9;
            uint result_4 = r5_4 - imm_4;
            ctx.N = ((int)result_4 < 0);
            ctx.Z = ((result_4) == 0);
            ctx.C = ((uint)(r5_4) >= (uint)(imm_4));
            ctx.V = ((((int)(r5_4 ^ imm_4)) & ((int)(r5_4 ^ result_4))) < 0);
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33766450u, true);
                goto _L25;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33766272u, 6, true);

            // The table entry is the halfword at 33766288 + 2×R5. The shift pair sign-extends it,
            // and the result is added to 33766290. For example, R5 = 3 reads the halfword at
            // 33766294.
            ctx.R2 = (uint)(ctx.R5 + ctx.R5);
            ctx.R2 = (uint)(ctx.R2 + 33766282);
            ctx.R2 = Loads.Halfword(ctx.R2 + 6u);
            ctx.R2 = (uint)(ctx.R2 << 16);
            ctx.R2 = (uint)((int)(ctx.R2) >> 16);
            uint _jumpAddr_33766286 = (uint)(33766290 + ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(_jumpAddr_33766286, true);
            // Only eight targets are accepted here, so the ten selectors must share some of them.
            // Any other computed address raises SwitchError instead of running unknown code.
            switch (_jumpAddr_33766286 & ~1u)
            {
                case 33766308:
                    goto _L0;
                case 33766330:
                    goto _L5;
                case 33766360:
                    goto _L9;
                case 33766372:
                    goto _L11;
                case 33766402:
                    goto _L15;
                case 33766412:
                    goto _L18;
                case 33766426:
                    goto _L21;
                case 33766440:
                    goto _L24;
                default:
                    throw Recomp.SwitchError("FUN_02033B74", 33766286u, _jumpAddr_33766286);
            }

        // Case _L0 sets R4 = 186. When R1 is zero, _L1 gives R0 = 145. Otherwise _L2 to _L4
        // compute 145 − 42×R1; for example, R1 = 2 gives 145 − 84 = 61.
        _L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33766304u, 3, true);

            ctx.R4 = 186;
            uint r1_3 = (uint)(ctx.R1);
            uint imm_3 = (uint)0;
            uint result_3 = r1_3 - imm_3;
            // N is not written because the branch that follows tests only Z.
            ctx.Z = ((result_3) == 0);
            ctx.C = ((uint)(r1_3) >= (uint)(imm_3));
            ctx.V = ((((int)(r1_3 ^ imm_3)) & ((int)(r1_3 ^ result_3))) < 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33766318u, true);
                goto _L2;
            }
        // _L1 is also the zero-amount exit of _L9, and it leaves R0 = 145 without any multiply.
        _L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33766304u, 2, true);

            {
                Recomp.NoteBlock(ctx, 33766314);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33766314);
                }
                uint imm_14 = (uint)145;
                ctx.N = ((int)imm_14 < 0);
                ctx.Z = ((imm_14) == 0);
                ctx.R0 = (uint)(imm_14);
                Scheduler.Cycles += CPUTiming.JumpCycles(33766450u, true);
                goto _L25;
            }

        // 42 is the per-unit factor that _L3 multiplies by R1 for case _L0.
        _L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33766304u, 1, true);

            ctx.R0 = 42;
        _L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33766304u, 3, true);

            // _L3 is shared by _L0 and _L10. It multiplies R1 by whatever factor is in R0, then
            // loads the base 145.
            Recomp.NoteBlock(ctx, 33766320);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33766320);
            }
            ctx.R2 = (uint)(ctx.R1);
            uint result_33766328 = (uint)(ctx.R0 * ctx.R2);
            ctx.R2 = result_33766328;
            ctx.R0 = 145;

        // _L4 is the shared subtraction R0 = base − R2, reached from _L3 (base 145), _L8 (150) and
        // _L14 (155). When R2 exceeds the base the uint result wraps; for example, 145 − 42×4
        // gives 0xFFFFFFE9.
        _L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33766304u, 2, true);

            Recomp.NoteBlock(ctx, 33766326);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33766326);
            }
            uint r0_26 = (uint)(ctx.R0);
            uint r2_26 = (uint)(ctx.R2);
            uint result_26 = r0_26 - r2_26;
            ctx.N = ((int)result_26 < 0);
            ctx.Z = ((result_26) == 0);
            ctx.C = ((uint)(r0_26) >= (uint)(r2_26));
            ctx.V = ((((int)(r0_26 ^ r2_26)) & ((int)(r0_26 ^ result_26))) < 0);
            ctx.R0 = (uint)(result_26);
            Scheduler.Cycles += CPUTiming.JumpCycles(33766450u, true);
            goto _L25;

        // Case _L5 compares R1 with 4 as signed values, and N == V means R1 ≥ 4. Only N and V are
        // written because this branch reads nothing else.
        _L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33766304u, 2, true);

            uint r1_31 = (uint)(ctx.R1);
            uint imm_31 = (uint)4;
            uint result_31 = r1_31 - imm_31;
            ctx.N = ((int)result_31 < 0);
            ctx.V = ((((int)(r1_31 ^ imm_31)) & ((int)(r1_31 ^ result_31))) < 0);
            // Traces: R1 = 5 gives R4 = 202, R1 = 2, R0 = 150 − 50 = 100. R1 = 3 gives R4 = 170,
            // R0 = 150 − 75 = 75. R1 = 0 gives R4 = 170, R0 = 150.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33766338u, true);
                goto _L6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33766304u, 1, true) + CPUTiming.FetchCycles(33766336u, 1, true);

            ctx.R4 = 170;
            Scheduler.Cycles += CPUTiming.JumpCycles(33766342u, true);
            goto _L7;
        _L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33766336u, 2, true);

            ctx.R4 = 202;
            // The amount is reduced by 3 before the zero test and the multiply, so in this case R1
            // = 3 produces 202 together with R0 = 150.
            ctx.R1 = (uint)(ctx.R1 - 3);
        _L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(33766336u, 2, true);

            uint r1_37 = (uint)(ctx.R1);
            uint imm_37 = (uint)0;
            uint result_37 = r1_37 - imm_37;
            ctx.Z = ((result_37) == 0);
            ctx.C = ((uint)(r1_37) >= (uint)(imm_37));
            ctx.V = ((((int)(r1_37 ^ imm_37)) & ((int)(r1_37 ^ result_37))) < 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33766350u, true);
                goto _L8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33766336u, 2, true);

            {
                uint imm_41 = (uint)150;
                ctx.N = ((int)imm_41 < 0);
                ctx.Z = ((imm_41) == 0);
                ctx.R0 = (uint)(imm_41);
                Scheduler.Cycles += CPUTiming.JumpCycles(33766450u, true);
                goto _L25;
            }
        // The multiply is done inline with factor 25 and base 150, and the result then joins the
        // shared subtraction in _L4.
        _L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33766336u, 5, true);

            ctx.R0 = (uint)(25);
            ctx.R2 = (uint)(ctx.R1);
            uint result_33766362 = (uint)(ctx.R0 * ctx.R2);
            ctx.R2 = result_33766362;
            ctx.R0 = 150;
            Scheduler.Cycles += CPUTiming.JumpCycles(33766326u, true);
            goto _L4;

        // Case _L9 sets R4 = 186. A zero amount reuses _L1 (R0 = 145), and any other amount gives
        // 145 − 20×R1 through _L10, _L3 and _L4.
        _L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(33766336u, 3, true);

            ctx.R4 = 186;
            uint r1_42 = (uint)(ctx.R1);
            uint imm_42 = (uint)0;
            uint result_42 = r1_42 - imm_42;
            ctx.Z = ((result_42) == 0);
            ctx.C = ((uint)(r1_42) >= (uint)(imm_42));
            ctx.V = ((((int)(r1_42 ^ imm_42)) & ((int)(r1_42 ^ result_42))) < 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33766368u, true);
                goto _L10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33766336u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33766314u, true);
            goto _L1;
        _L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(33766368u, 2, true);

            ctx.R0 = 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(33766320u, true);
            goto _L3;
        // Case _L11 uses a threshold of 5, subtracts 3, and computes base 155 minus 22×R1. For
        // example, R1 = 6 gives R4 = 202, R1 = 3, R0 = 155 − 66 = 89. R1 = 0 gives R4 = 170, R0 =
        // 155.
        _L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(33766368u, 2, true);

            uint r1_46 = (uint)(ctx.R1);
            uint imm_46 = (uint)5;
            uint result_46 = r1_46 - imm_46;
            ctx.N = ((int)result_46 < 0);
            ctx.V = ((((int)(r1_46 ^ imm_46)) & ((int)(r1_46 ^ result_46))) < 0);
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33766380u, true);
                goto _L12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33766368u, 2, true);

            ctx.R4 = 170;
            Scheduler.Cycles += CPUTiming.JumpCycles(33766384u, true);
            goto _L13;
        _L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(33766368u, 2, true);

            ctx.R4 = 202;
            ctx.R1 = (uint)(ctx.R1 - 3);
        _L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(33766368u, 2, true);

            uint r1_52 = (uint)(ctx.R1);
            uint imm_52 = (uint)0;
            uint result_52 = r1_52 - imm_52;
            ctx.Z = ((result_52) == 0);
            ctx.C = ((uint)(r1_52) >= (uint)(imm_52));
            ctx.V = ((((int)(r1_52 ^ imm_52)) & ((int)(r1_52 ^ result_52))) < 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33766392u, true);
                goto _L14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33766368u, 2, true);

            {
                uint imm_56 = (uint)155;
                ctx.N = ((int)imm_56 < 0);
                ctx.Z = ((imm_56) == 0);
                ctx.R0 = (uint)(imm_56);
                Scheduler.Cycles += CPUTiming.JumpCycles(33766450u, true);
                goto _L25;
            }
        _L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(33766368u, 4, true) + CPUTiming.FetchCycles(33766400u, 1, true);

            ctx.R0 = (uint)(22);
            ctx.R2 = (uint)(ctx.R1);
            uint result_33766408 = (uint)(ctx.R0 * ctx.R2);
            ctx.R2 = result_33766408;
            ctx.R0 = 155;
            Scheduler.Cycles += CPUTiming.JumpCycles(33766326u, true);
            goto _L4;

        // Case _L15 sets R4 = 186 and passes R1 to _L16 without changing it.
        _L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(33766400u, 1, true);

            ctx.R4 = 186;
        // _L16 is shared by _L15, _L20 and _L23. It copies R1 into R0, with flags set by the add
        // of 0, and calls FUN_02033C38, which returns 158 − 27×R0.
        _L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(33766400u, 3, true);

            Recomp.NoteBlock(ctx, 33766404);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33766404);
            }
            uint r1_60 = (uint)(ctx.R1);
            uint imm_60 = (uint)0;
            uint result_60 = r1_60 + imm_60;
            ctx.N = ((int)result_60 < 0);
            ctx.Z = ((result_60) == 0);
            ctx.C = ((uint)result_60) < ((uint)(r1_60));
            ctx.V = ((((int)(r1_60 ^ result_60)) & ((int)(imm_60 ^ result_60))) < 0);
            ctx.R0 = (uint)(result_60);
            Scheduler.Cycles += CPUTiming.JumpCycles(33766456u, true);
            // The odd return address marks a Thumb-mode return to 33766410, where _L17 continues.
            ctx.R14 = (uint)33766411;
            Recomp.PushActiveCall(33766410);
            Funcs.FUN_02033C38(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and it does not resume here, the method returns at once
            // and skips the epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33766410))
            {
                return;
            }
        _L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(33766400u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33766450u, true);
            goto _L25;
        // Case _L18: when R1 ≥ 5 as a signed value, it sets R4 = 202 and subtracts 5; otherwise it
        // sets R4 = 170. For example, R1 = 7 becomes 2, and FUN_02033C38 then gives 158 − 54 =
        // 104.
        _L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(33766400u, 2, true);

            uint r1_63 = (uint)(ctx.R1);
            uint imm_63 = (uint)5;
            uint result_63 = r1_63 - imm_63;
            ctx.N = ((int)result_63 < 0);
            ctx.V = ((((int)(r1_63 ^ imm_63)) & ((int)(r1_63 ^ result_63))) < 0);
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33766420u, true);
                goto _L19;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33766400u, 2, true);

            ctx.R4 = 170;
            Scheduler.Cycles += CPUTiming.JumpCycles(33766424u, true);
            goto _L20;
        _L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(33766400u, 2, true);

            ctx.R4 = 202;
            ctx.R1 = (uint)(ctx.R1 - 5);
        _L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(33766400u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33766404u, true);
            goto _L16;
        // Case _L21 is the same as _L18 except that it subtracts 4. For example, R1 = 7 becomes 3
        // and gives 158 − 81 = 77, while R1 = 4 keeps R4 = 170 and gives 158 − 108 = 50.
        _L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(33766400u, 2, true);

            uint r1_67 = (uint)(ctx.R1);
            uint imm_67 = (uint)5;
            uint result_67 = r1_67 - imm_67;
            ctx.N = ((int)result_67 < 0);
            ctx.V = ((((int)(r1_67 ^ imm_67)) & ((int)(r1_67 ^ result_67))) < 0);
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33766434u, true);
                goto _L22;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33766400u, 1, true) + CPUTiming.FetchCycles(33766432u, 1, true);

            ctx.R4 = 170;
            Scheduler.Cycles += CPUTiming.JumpCycles(33766438u, true);
            goto _L23;
        _L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(33766432u, 2, true);

            ctx.R4 = 202;
            ctx.R1 = (uint)(ctx.R1 - 4);
        _L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(33766432u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33766404u, true);
            goto _L16;
        // Case _L24 involves no multiply: R4 = 186, and R0 is 136 when R1 is zero and 70
        // otherwise.
        _L24:
            Scheduler.Cycles += CPUTiming.FetchCycles(33766432u, 4, true);

            ctx.R4 = 186;
            ctx.R0 = 136;
            uint r1_77 = (uint)(ctx.R1);
            uint imm_77 = (uint)0;
            uint result_77 = r1_77 - imm_77;
            ctx.N = ((int)result_77 < 0);
            ctx.Z = ((result_77) == 0);
            ctx.C = ((uint)(r1_77) >= (uint)(imm_77));
            ctx.V = ((((int)(r1_77 ^ imm_77)) & ((int)(r1_77 ^ result_77))) < 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33766450u, true);
                goto _L25;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33766432u, 1, true);

            uint imm_80 = (uint)70;
            ctx.N = ((int)imm_80 < 0);
            ctx.Z = ((imm_80) == 0);
            ctx.R0 = (uint)(imm_80);
        // _L25 is the common epilogue. It stores R4 and R0 through the output pointers, then pops
        // R3–R7 and the saved LR. The two stores must come first, because the pop replaces R6 and
        // R7 with the caller's values.
        _L25:
            uint r13_92;
            uint address_92;
            uint result_92;
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33766432u, 3, true);

                Memory.Write32(ctx.R6, ctx.R4);
                Memory.Write32(ctx.R7, ctx.R0);
                r13_92 = (uint)(ctx.R13);
                address_92 = r13_92;
                ctx.R3 = Memory.Read32(address_92);
                ctx.R4 = Memory.Read32(address_92 + 4);
                ctx.R5 = Memory.Read32(address_92 + 8);
                ctx.R6 = Memory.Read32(address_92 + 12);
                ctx.R7 = Memory.Read32(address_92 + 16);
                result_92 = Memory.Read32(address_92 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(address_92, 6, false);
                ctx.R13 = r13_92 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(result_92, (result_92 & 1u) != 0u);
                // A popped address equal to the caller's return target is a normal return, and it
                // goes to _L26.
                if ((result_92 & ~1u) == _returnTarget) goto _L26;
                // Any other popped address inside this body continues at the matching block. The
                // loop repeats only when the address names _L25 itself, which runs the epilogue
                // again on the next frame.
                switch (result_92 & ~1u)
                {
                    case 33766308:
                        goto _L0;
                    case 33766314:
                        goto _L1;
                    case 33766318:
                        goto _L2;
                    case 33766320:
                        goto _L3;
                    case 33766326:
                        goto _L4;
                    case 33766330:
                        goto _L5;
                    case 33766338:
                        goto _L6;
                    case 33766342:
                        goto _L7;
                    case 33766350:
                        goto _L8;
                    case 33766360:
                        goto _L9;
                    case 33766368:
                        goto _L10;
                    case 33766372:
                        goto _L11;
                    case 33766380:
                        goto _L12;
                    case 33766384:
                        goto _L13;
                    case 33766392:
                        goto _L14;
                    case 33766402:
                        goto _L15;
                    case 33766404:
                        goto _L16;
                    case 33766412:
                        goto _L18;
                    case 33766420:
                        goto _L19;
                    case 33766424:
                        goto _L20;
                    case 33766426:
                        goto _L21;
                    case 33766434:
                        goto _L22;
                    case 33766438:
                        goto _L23;
                    case 33766440:
                        goto _L24;
                }
            } while ((result_92 & ~1u) == 33766450);

            // An address inside this function that is not a block start raises JumpError.
            // Addresses outside the function are sent to IndirectJump, and then TailJump is given
            // the R14 read just before that call.
            if ((result_92 & ~1u) >= 33766262 && (result_92 & ~1u) < 33766456)
                throw Recomp.JumpError("FUN_02033B74", 33766454u, result_92);
            
            uint returnTarget_92 = ctx.R14;
            Recomp.IndirectJump(ctx, result_92);

            Recomp.TailJump(ctx, returnTarget_92, _returnTarget);

        // Bit 0 of the popped address selects the Thumb bit, CPSR bit 5, for the state the caller
        // resumes in.
        _L26:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((result_92 & 1u) << 5), 0x000000ff);
            return;

        }

        /// <summary>
        /// Returns R0 = 158 − 27×R0 and leaves R1 holding the product. A zero input takes a
        /// shortcut that loads 158 without multiplying. For example, R0 = 3 gives 158 − 81 = 77.
        /// </summary>
        public static void FUN_02033C38(RecompContext ctx)
        {
            Recomp.NoteEntry(33766456u);
            uint _returnTarget = ctx.R14 & ~1u;
            // This method has a single resume point, the multiply block _L0.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(33766464u))
                goto _L0;

            Scheduler.Cycles += CPUTiming.FetchCycles(33766432u, 2, true);
            Recomp.NoteBlock(ctx, 33766456);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33766456);
            }
            uint r0_4 = (uint)(ctx.R0);
            uint imm_4 = (uint)0;
            uint result_4 = r0_4 - imm_4;
            ctx.Z = ((result_4) == 0);
            ctx.C = ((uint)(r0_4) >= (uint)(imm_4));
            ctx.V = ((((int)(r0_4 ^ imm_4)) & ((int)(r0_4 ^ result_4))) < 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33766464u, true);
                goto _L0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33766432u, 2, true);

            // This is the zero-input path. It reaches the same result as the formula would, since
            // 27×0 is 0.
            uint imm_6 = (uint)158;
            ctx.N = ((int)imm_6 < 0);
            ctx.Z = ((imm_6) == 0);
            ctx.R0 = (uint)(imm_6);
            // The return goes through R14. If R14 is not the caller's return target, an address
            // equal to _L0 continues there, other addresses in this function raise JumpError, and
            // addresses outside are sent to IndirectJump and TailJump.
            uint returnTarget_6 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget_6, (returnTarget_6 & 1u) != 0u);
            if ((returnTarget_6 & ~1u) != _returnTarget)
            {
                if ((returnTarget_6 & ~1u) == 33766464)
                    goto _L0;
                if ((returnTarget_6 & ~1u) >= 33766458 && (returnTarget_6 & ~1u) < 33766474)
                    throw Recomp.JumpError("FUN_02033C38", 33766462u, returnTarget_6);
                
                uint returnTarget_7 = ctx.R14;
                Recomp.IndirectJump(ctx, returnTarget_6);

                Recomp.TailJump(ctx, returnTarget_7, _returnTarget);

            }

            // The Thumb bit is taken from bit 0 of R14 so that execution resumes in the caller's
            // instruction set.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0x000000ff);
            return;

        _L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33766464u, 5, true);

            // R1 gets the product 27×R0 first, and then R0 is overwritten with the base 158 for
            // the subtraction. The subtraction wraps as a uint when R0 is 6 or more, since 27×6 =
            // 162.
            ctx.R1 = (uint)(27);
            uint result_33766470 = (uint)(ctx.R0 * ctx.R1);
            ctx.R1 = result_33766470;
            ctx.R0 = 158;
            uint r0_15 = (uint)(ctx.R0);
            uint r1_15 = (uint)(ctx.R1);
            uint result_15 = r0_15 - r1_15;
            ctx.N = ((int)result_15 < 0);
            ctx.Z = ((result_15) == 0);
            ctx.C = ((uint)(r0_15) >= (uint)(r1_15));
            ctx.V = ((((int)(r0_15 ^ r1_15)) & ((int)(r0_15 ^ result_15))) < 0);
            ctx.R0 = (uint)(result_15);
            // The return handling is the same as on the zero path, with its own fault address for
            // JumpError.
            uint returnTarget_15 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget_15, (returnTarget_15 & 1u) != 0u);
            if ((returnTarget_15 & ~1u) != _returnTarget)
            {
                if ((returnTarget_15 & ~1u) == 33766464)
                    goto _L0;
                if ((returnTarget_15 & ~1u) >= 33766458 && (returnTarget_15 & ~1u) < 33766474)
                    throw Recomp.JumpError("FUN_02033C38", 33766472u, returnTarget_15);
                
                uint returnTarget_16 = ctx.R14;
                Recomp.IndirectJump(ctx, returnTarget_15);

                Recomp.TailJump(ctx, returnTarget_16, _returnTarget);

            }

            // As on the zero path, the Thumb bit comes from bit 0 of R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0x000000ff);
            return;

        }

        /// <summary>
        /// Sets R3 = 0, with N and Z set from that zero, and transfers control to
        /// static_0_02033C5E. R0–R2 pass through untouched.
        /// </summary>
        public static void FUN_02033C4C(RecompContext ctx)
        {
            Recomp.NoteEntry(33766476u);
            uint _returnTarget = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(33766464u, 2, true);
            Recomp.NoteBlock(ctx, 33766476);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33766476);
            }
            uint imm_2 = (uint)0;
            ctx.N = ((int)imm_2 < 0);
            ctx.Z = ((imm_2) == 0);
            ctx.R3 = (uint)(imm_2);
            Scheduler.Cycles += CPUTiming.JumpCycles(33766494u, true);
            // R14 is read before the call, so TailJump receives the value it held when this method
            // handed off, and compares it with the entry's return target.
            uint returnTarget_2 = ctx.R14;
            Funcs.static_0_02033C5E(ctx);
            Recomp.TailJump(ctx, returnTarget_2, _returnTarget);
        }
    }
}
