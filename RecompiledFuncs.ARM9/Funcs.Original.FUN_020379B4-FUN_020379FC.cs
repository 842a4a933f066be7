/*
 * Two ARM9 Thumb routines, expressed as C# over a RecompContext register file, with stack memory
 * accessed through Memory and a running cycle count kept in Scheduler. Both follow one frame: note
 * the entry, jump to a matching label if a pending resume names one of their addresses, charge
 * cycles and service due events, push registers below R13, run blocks that call other Funcs with
 * an odd return address in R14, then pop and return. FUN_020379B4 picks one of four constants for
 * R1 from whether R1 and R3 are zero, calls FUN_0200FBC4 and then FUN_0202D504, and returns either
 * its incoming R0 or 0. FUN_020379FC fills a local block, gathers six results from FUN_02032D04,
 * passes four of them to FUN_02037968, and on a nonzero result sets a flag bit and calls
 * FUN_02036F70; it always returns 0.
 */
namespace RecompiledFuncs.ARM9;
using LibRecomp;
using NTRModern.ARM9;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;

public static partial class Funcs
{
    public static partial class Original
    {
        //20379b4
        public static void FUN_020379B4(RecompContext ctx) {
            Recomp.NoteEntry(0x20379B4U);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped address with it to tell a plain return from any other jump.
            uint target = ctx.R14 & ~1u;
            // When a pending resume names one of these addresses, control goes straight to that
            // label and skips the prologue, so registers and the stack frame must already be as
            // they were at that point.
            if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x20379C4U)) { goto L0; } if (Recomp.TakePendingResume(0x20379C8U)) { goto L1; } if (Recomp.TakePendingResume(0x20379D0U)) { goto L2; } if (Recomp.TakePendingResume(0x20379D2U)) { goto L3; } if (Recomp.TakePendingResume(0x20379D6U)) { goto L4; } if (Recomp.TakePendingResume(0x20379E0U)) { goto L5; } if (Recomp.TakePendingResume(0x20379E6U)) { goto L6; } }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20379A0U, 4, true);
            Recomp.NoteBlock(ctx, 33782196u);
            // Events are serviced only after this block's cycles are charged, once Cycles has
            // reached NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x20379B4U); }
            // Push of R3, R4, R5 and R14, lowest address first; the epilogue reads them back from
            // R13, R13+4, R13+8 and R13+12 in the same order, and R13 is lowered only after all
            // four stores.
            Memory.Write32(ctx.R13 - 16u, ctx.R3);
            Memory.Write32(ctx.R13 - 12u, ctx.R4);
            Memory.Write32(ctx.R13 - 8u, ctx.R5);
            Memory.Write32(ctx.R13 - 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 16u, 4, true); ctx.R13 = ctx.R13 - 16u;
            // R5 carries the incoming R0 across both calls and becomes the result unless
            // FUN_0202D504 returns zero.
            ctx.R5 = ctx.R0;
            ctx.Z = ctx.R1 == 0;
            // R1 == 0 goes to L1, where R3 picks between the last two constants.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20379C8U, true); goto L1; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20379A0U, 2, true);
            uint tmp1 = ctx.R3;
            // Compare of R3 with 0; only Z decides the branch, while N, C and V are set as the CPU
            // would set them (C is always true when subtracting 0).
            uint tmp2 = 0u; uint tmp3 = tmp1 - tmp2;
            ctx.N = (int)tmp3 < 0;
            ctx.Z = tmp3 == 0;
            ctx.C = tmp1 >= tmp2;
            ctx.V = (int)((tmp1 ^ tmp2) & (tmp1 ^ tmp3)) < 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20379C4U, true); goto L0; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20379C0U, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20379ECU);
            // Case R1 != 0 and R3 != 0. Each of the four paths loads its own constant into R1 and
            // meets the others at L3.
            ctx.R1 = 0x20FC027U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20379D2U, true); goto L3;
L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20379C0U, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20379F0U);
            ctx.R1 = 0x20FC03DU;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20379D2U, true); goto L3;
L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20379C0U, 2, true);
            uint tmp4 = ctx.R3;
            uint tmp5 = 0u; uint tmp6 = tmp4 - tmp5;
            ctx.N = (int)tmp6 < 0;
            ctx.Z = tmp6 == 0;
            ctx.C = tmp4 >= tmp5;
            ctx.V = (int)((tmp4 ^ tmp5) & (tmp4 ^ tmp6)) < 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20379D0U, true); goto L2; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20379C0U, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20379F4U);
            ctx.R1 = 0x20FC04EU;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20379D2U, true); goto L3;
L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20379C0U, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20379F8U);
            ctx.R1 = 0x20FC065U;
L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20379C0U, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200FBC4U, true);
            // The odd return address marks the caller as Thumb code; the callee's epilogue
            // compares against this value with bit 0 cleared.
            ctx.R14 = 0x20379D7U/*0x20379d6+1*/;
            Recomp.PushActiveCall(0x20379D6U);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and execution cannot resume at this address, the routine
            // returns at once, without its epilogue and with its pushed frame still below R13.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20379D6U)) return;
L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20379C0U, 5, true);
            // R0 = R5 + 0, an add that also sets C and V; the incoming R0 goes to FUN_0202D504
            // with R1 = 0.
            uint tmp17 = ctx.R5;
            uint tmp18 = 0u; uint tmp19 = tmp17 + tmp18;
            ctx.C = tmp19 < tmp17;
            ctx.V = (int)((tmp17 ^ tmp19) & (tmp18 ^ tmp19)) < 0;
            ctx.R0 = tmp19;
            ctx.R1 = 0u;
            // R4 = 0 with N and Z set; it is the fallback result that L5 can copy into R5.
            uint tmp7 = 0u;
            ctx.N = (int)tmp7 < 0;
            ctx.Z = tmp7 == 0;
            ctx.R4 = tmp7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202D504U, true);
            ctx.R14 = 0x20379E1U/*0x20379e0+1*/;
            Recomp.PushActiveCall(0x20379E0U);
            Funcs.FUN_0202D504(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20379E0U)) return;
L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20379E0U, 2, true);
            ctx.Z = ctx.R0 == 0;
            // Example: with an incoming R0 of 0x100, a call result of 7 keeps R5 = 0x100, while a
            // result of 0 replaces R5 with 0 from R4.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20379E6U, true); goto L6; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20379E0U, 1, true);
            ctx.R5 = ctx.R4;
L6:
            uint pc_target_0;
            // The loop lets a popped address that lands on a label inside this routine continue
            // there instead of returning; the 1L adds a cycle to the fetch cost.
            do {Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20379E0U, 2, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = 0u;
            uint tmp16 = ctx.R0 + ctx.R1;
            ctx.N = (int)tmp16 < 0;
            ctx.Z = tmp16 == 0;
            ctx.C = tmp16 < ctx.R0;
            ctx.V = (int)((ctx.R0 ^ tmp16) & (ctx.R1 ^ tmp16)) < 0;
            ctx.R0 = tmp16;
            ctx.R3 = Memory.Read32(ctx.R13);
            ctx.R4 = Memory.Read32(ctx.R13 + 4u);
            ctx.R5 = Memory.Read32(ctx.R13 + 8u);
            pc_target_0 = Memory.Read32(ctx.R13 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, false); ctx.R13 = ctx.R13 + 16u; Scheduler.Cycles += CPUTiming.JumpCycles(pc_target_0, (pc_target_0 & 1u) != 0);
            // The popped address matches the caller's return address, so this is a normal return.
            if ((pc_target_0 & ~1u) == target) break;
            { uint _ij_tgt = pc_target_0 & ~1u;
            // Popped addresses equal to a label in this routine re-enter at that label; 0x020379E6
            // is L6 itself, so it repeats the epilogue.
            if (_ij_tgt == 0x020379C4U) { goto L0; }
            if (_ij_tgt == 0x020379C8U) { goto L1; }
            if (_ij_tgt == 0x020379D0U) { goto L2; }
            if (_ij_tgt == 0x020379D2U) { goto L3; }
            if (_ij_tgt == 0x020379E6U) { continue; } }
            // Any other address inside the body throws. Example: 0x20379C0 - 33782198 is 10, below
            // 70, so it throws; an address below the routine wraps to a large unsigned value and
            // does not.
            if ((pc_target_0 & ~1u) - 33782198u < 70u) throw Recomp.JumpError("FUN_020379B4", (uint)0x20379E8U, pc_target_0);
            // For any other target, R14 is saved before IndirectJump runs the jump, and TailJump
            // then gets that saved value and the expected target.
            uint _ret = ctx.R14;
            Recomp.IndirectJump(ctx, pc_target_0);
            Recomp.TailJump(ctx, _ret, target);
            break;
            } while(true);
            // Bit 5 of CPSR is the Thumb state bit. It follows bit 0 of the return address as it
            // stands here: an odd return address sets it, an even one clears it.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc_target_0 & 1u) << 5), 0xFF);
        }
        //20379fc
        public static void FUN_020379FC(RecompContext ctx) {
            Recomp.NoteEntry(0x20379FCU);
            // Same return-target rule as in FUN_020379B4.
            uint target = ctx.R14 & ~1u;
            // Same resume dispatch as in FUN_020379B4, over this routine's nine call-return
            // labels.
            if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x2037A06U)) { goto L9; } if (Recomp.TakePendingResume(0x2037A18U)) { goto L10; } if (Recomp.TakePendingResume(0x2037A22U)) { goto L11; } if (Recomp.TakePendingResume(0x2037A2CU)) { goto L12; } if (Recomp.TakePendingResume(0x2037A36U)) { goto L13; } if (Recomp.TakePendingResume(0x2037A42U)) { goto L14; } if (Recomp.TakePendingResume(0x2037A60U)) { goto L15; } if (Recomp.TakePendingResume(0x2037A6AU)) { goto L16; } if (Recomp.TakePendingResume(0x2037A76U)) { goto L17; } }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20379E0U, 2, true) + CPUTiming.FetchCycles(0x2037A00U, 3, true);
            Recomp.NoteBlock(ctx, 33782268u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x20379FCU); }
            // Push of R3 to R7 and R14 (24 bytes), which the epilogue pops in the same order.
            Memory.Write32(ctx.R13 - 24u, ctx.R3);
            Memory.Write32(ctx.R13 - 20u, ctx.R4);
            Memory.Write32(ctx.R13 - 16u, ctx.R5);
            Memory.Write32(ctx.R13 - 12u, ctx.R6);
            Memory.Write32(ctx.R13 - 8u, ctx.R7);
            Memory.Write32(ctx.R13 - 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 24u, 6, true); ctx.R13 = ctx.R13 - 24u;
            // A further 16 bytes for a local block at R13..R13+15, which the epilogue releases
            // before popping.
            ctx.R13 = ctx.R13 - 16u;
            // R4 keeps the incoming R0 across the call to FUN_020A532C so it can be stored in the
            // local block.
            uint tmp8 = ctx.R0;
            uint tmp9 = 0u; uint tmp10 = tmp8 + tmp9;
            ctx.N = (int)tmp10 < 0;
            ctx.Z = tmp10 == 0;
            ctx.C = tmp10 < tmp8;
            ctx.V = (int)((tmp8 ^ tmp10) & (tmp9 ^ tmp10)) < 0;
            ctx.R4 = tmp10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20A532CU, true);
            ctx.R14 = 0x2037A07U/*0x2037a06+1*/;
            Recomp.PushActiveCall(0x2037A06U);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2037A06U)) return;
L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2037A00U, 9, true);
            // R7 keeps the address of the local block, because each later call needs it again in
            // R0.
            ctx.R7 = ctx.R13;
            // Block layout: words 0 and 8 hold the FUN_020A532C result, and words 4 and 12 hold
            // the incoming R0.
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            // Each call to FUN_02032D04 gets the block address in R0 and an index in R1, starting
            // at 0 here.
            uint tmp11 = ctx.R7;
            uint tmp12 = 0u; uint tmp13 = tmp11 + tmp12;
            ctx.C = tmp13 < tmp11;
            ctx.V = (int)((tmp11 ^ tmp13) & (tmp12 ^ tmp13)) < 0;
            ctx.R0 = tmp13;
            ctx.R1 = 0u;
            uint tmp14 = 0u;
            ctx.N = (int)tmp14 < 0;
            ctx.Z = tmp14 == 0;
            ctx.R1 = tmp14;
            Memory.Write32(ctx.R13 + 12u, ctx.R4);
            Memory.Write32(ctx.R13 + 4u, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032D04U, true);
            ctx.R14 = 0x2037A19U/*0x2037a18+1*/;
            Recomp.PushActiveCall(0x2037A18U);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2037A18U)) return;
L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2037A00U, 4, true) + CPUTiming.FetchCycles(0x2037A20U, 1, true);
            // The result for index 0 goes to R5, index 1 to R4, index 2 to R6 and index 3 to R3,
            // which become R0 to R3 for FUN_02037968.
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R7;
            ctx.R1 = 0u;
            uint tmp21 = ctx.R0 + ctx.R1;
            ctx.C = tmp21 < ctx.R0;
            ctx.V = (int)((ctx.R0 ^ tmp21) & (ctx.R1 ^ tmp21)) < 0;
            ctx.R0 = tmp21;
            ctx.R1 = 1u;
            uint tmp22 = 1u;
            ctx.N = (int)tmp22 < 0;
            ctx.Z = tmp22 == 0;
            ctx.R1 = tmp22;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032D04U, true);
            ctx.R14 = 0x2037A23U/*0x2037a22+1*/;
            Recomp.PushActiveCall(0x2037A22U);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2037A22U)) return;
L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2037A20U, 5, true);
            // This overwrites the incoming R0 in R4, which from here on lives only in the local
            // block.
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R7;
            ctx.R1 = 0u;
            uint tmp30 = ctx.R0 + ctx.R1;
            ctx.C = tmp30 < ctx.R0;
            ctx.V = (int)((ctx.R0 ^ tmp30) & (ctx.R1 ^ tmp30)) < 0;
            ctx.R0 = tmp30;
            ctx.R1 = 2u;
            uint tmp31 = 2u;
            ctx.N = (int)tmp31 < 0;
            ctx.Z = tmp31 == 0;
            ctx.R1 = tmp31;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032D04U, true);
            ctx.R14 = 0x2037A2DU/*0x2037a2c+1*/;
            Recomp.PushActiveCall(0x2037A2CU);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2037A2CU)) return;
L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2037A20U, 5, true);
            ctx.R6 = ctx.R0;
            ctx.R0 = ctx.R7;
            ctx.R1 = 0u;
            uint tmp39 = ctx.R0 + ctx.R1;
            ctx.C = tmp39 < ctx.R0;
            ctx.V = (int)((ctx.R0 ^ tmp39) & (ctx.R1 ^ tmp39)) < 0;
            ctx.R0 = tmp39;
            ctx.R1 = 3u;
            uint tmp40 = 3u;
            ctx.N = (int)tmp40 < 0;
            ctx.Z = tmp40 == 0;
            ctx.R1 = tmp40;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032D04U, true);
            ctx.R14 = 0x2037A37U/*0x2037a36+1*/;
            Recomp.PushActiveCall(0x2037A36U);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2037A36U)) return;
L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2037A20U, 5, true) + CPUTiming.FetchCycles(0x2037A40U, 1, true);
            // R3 takes the index-3 result and R0 to R2 take the other three; the add into R2 also
            // sets the flags.
            ctx.R3 = ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            uint tmp41 = ctx.R6;
            uint tmp42 = 0u; uint tmp43 = tmp41 + tmp42;
            ctx.N = (int)tmp43 < 0;
            ctx.Z = tmp43 == 0;
            ctx.C = tmp43 < tmp41;
            ctx.V = (int)((tmp41 ^ tmp43) & (tmp42 ^ tmp43)) < 0;
            ctx.R2 = tmp43;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2037968U, true);
            ctx.R14 = 0x2037A43U/*0x2037a42+1*/;
            Recomp.PushActiveCall(0x2037A42U);
            Funcs.FUN_02037968(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2037A42U)) return;
L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2037A40U, 2, true);
            uint tmp45 = ctx.R0;
            uint tmp46 = 0u; uint tmp47 = tmp45 + tmp46;
            ctx.Z = tmp47 == 0;
            ctx.C = tmp47 < tmp45;
            ctx.V = (int)((tmp45 ^ tmp47) & (tmp46 ^ tmp47)) < 0;
            // R5 keeps the FUN_02037968 result for the flag update and the last call.
            ctx.R5 = tmp47;
            // A zero result skips the flag update and the last three calls, and goes straight to
            // the epilogue.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x2037A76U, true); goto L17; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2037A40U, 13, true);
            // Sets bit 5 (0x20) in the halfword at R5 + 68 + 148. Example: R5 = 0x02100000 reads
            // and writes the halfword at 0x021000D8, and other bits stay as they were.
            ctx.R2 = ctx.R5;
            ctx.R2 = ctx.R2 + 68u;
            ctx.R0 = ctx.R2;
            ctx.R0 = ctx.R0 + 148u;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 32u;
            ctx.R2 = ctx.R2 + 148u;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R2, (ushort)ctx.R0);
            uint tmp51 = ctx.R7;
            uint tmp52 = 0u; uint tmp53 = tmp51 + tmp52;
            ctx.C = tmp53 < tmp51;
            ctx.V = (int)((tmp51 ^ tmp53) & (tmp52 ^ tmp53)) < 0;
            ctx.R0 = tmp53;
            // Index 4 for FUN_02032D04; its result is kept in R4 for FUN_02036F70.
            ctx.R1 = 4u;
            uint tmp50 = 4u;
            ctx.N = (int)tmp50 < 0;
            ctx.Z = tmp50 == 0;
            ctx.R1 = tmp50;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032D04U, true);
            ctx.R14 = 0x2037A61U/*0x2037a60+1*/;
            Recomp.PushActiveCall(0x2037A60U);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2037A60U)) return;
L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2037A60U, 5, true);
            ctx.R4 = ctx.R0;
            uint tmp55 = ctx.R7;
            uint tmp56 = 0u; uint tmp60 = tmp55 + tmp56;
            ctx.C = tmp60 < tmp55;
            ctx.V = (int)((tmp55 ^ tmp60) & (tmp56 ^ tmp60)) < 0;
            ctx.R0 = tmp60;
            // Index 5; its result goes to R2 for FUN_02036F70.
            ctx.R1 = 5u;
            uint tmp54 = 5u;
            ctx.N = (int)tmp54 < 0;
            ctx.Z = tmp54 == 0;
            ctx.R1 = tmp54;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032D04U, true);
            ctx.R14 = 0x2037A6BU/*0x2037a6a+1*/;
            Recomp.PushActiveCall(0x2037A6AU);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2037A6AU)) return;
L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2037A60U, 6, true);
            // FUN_02036F70 receives R5 + 68 in R0, the index-4 result in R1 and the index-5 result
            // in R2.
            ctx.R5 = ctx.R5 + 68u;
            ctx.R2 = ctx.R0;
            ctx.R0 = ctx.R5;
            uint tmp57 = ctx.R4;
            uint tmp58 = 0u; uint tmp59 = tmp57 + tmp58;
            ctx.N = (int)tmp59 < 0;
            ctx.Z = tmp59 == 0;
            ctx.C = tmp59 < tmp57;
            ctx.V = (int)((tmp57 ^ tmp59) & (tmp58 ^ tmp59)) < 0;
            ctx.R1 = tmp59;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2036F70U, true);
            ctx.R14 = 0x2037A77U/*0x2037a76+1*/;
            Recomp.PushActiveCall(0x2037A76U);
            Funcs.FUN_02036F70(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2037A76U)) return;
L17:
            uint pc_target_0;
            ;do {Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2037A60U, 3, true);
            // The routine returns 0 in R0 on every path.
            ctx.R0 = 0u;
            uint tmp66 = 0u;
            ctx.N = (int)tmp66 < 0;
            ctx.Z = tmp66 == 0;
            ctx.R0 = tmp66;
            // Releases the 16-byte local block so that R13 points at the six saved words.
            ctx.R13 = ctx.R13 + 16u;
            ctx.R3 = Memory.Read32(ctx.R13);
            ctx.R4 = Memory.Read32(ctx.R13 + 4u);
            ctx.R5 = Memory.Read32(ctx.R13 + 8u);
            ctx.R6 = Memory.Read32(ctx.R13 + 12u);
            ctx.R7 = Memory.Read32(ctx.R13 + 16u);
            pc_target_0 = Memory.Read32(ctx.R13 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, false); ctx.R13 = ctx.R13 + 24u; Scheduler.Cycles += CPUTiming.JumpCycles(pc_target_0, (pc_target_0 & 1u) != 0);
            if ((pc_target_0 & ~1u) == target) break;
            { uint _ij_tgt = pc_target_0 & ~1u;
            // Only L17's own address re-enters here; any other address inside the routine is
            // handled by the range check below.
            if (_ij_tgt == 0x02037A76U) { continue; } }
            // The body from 33782270 up to 126 bytes further throws, with the same unsigned wrap
            // as in FUN_020379B4 for addresses below it.
            if ((pc_target_0 & ~1u) - 33782270u < 126u) throw Recomp.JumpError("FUN_020379FC", (uint)0x2037A7AU, pc_target_0);
            uint _ret = ctx.R14;
            Recomp.IndirectJump(ctx, pc_target_0);
            Recomp.TailJump(ctx, _ret, target);
            break;
            } while(true);
            // The Thumb state follows bit 0 of the popped address, as in FUN_020379B4.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc_target_0 & 1u) << 5), 0xFF);
        }
    }
}
