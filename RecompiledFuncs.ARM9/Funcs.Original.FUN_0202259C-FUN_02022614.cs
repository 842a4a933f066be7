/*
 * Runs seven short ARM9 routines against the shared context, updating registers, flags and
 * emulated memory and charging fetch, load/store and branch cycles to Scheduler.Cycles. Each
 * method stores its return target from R14 with bit 0 cleared. At the end it compares the final
 * branch target with that value: a match just rebuilds the CPSR T bit, and any other target goes
 * through IndirectJump and TailJump. In five of the methods, a target inside the routine's own
 * range throws JumpError. Methods that call other routines wrap each call in
 * PushActiveCall/PopActiveCall, return early while unwinding, and later re-enter after that call
 * through TakePendingResume.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using Ctx = LibRecomp.RecompContext;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Original @ 0x0202259C | size: 0xC
        public static void FUN_0202259C(Ctx ctx)
        {
            // @ 0x0202259C
            NoteEntry(0x0202259Cu);
            // ret is the caller's return address with the Thumb bit cleared, so the final branch
            // counts as a plain return whatever mode bit it carries.
            var ret = ctx.R14 & 0xFFFFFFFE;
Block_1:
            // @ 0x0202259C
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022580u, 2, true) + CPUTiming.FetchCycles(0x020225A0u, 1, true);
            NoteBlock(ctx, 0x0202259Cu);
            // Pending scheduler events are handled once the cycle count reaches NextEvent, before
            // this block changes any register.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0202259Cu);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020225A4u);
            // The constant has bit 0 set, so the branch through R3 is charged and dispatched as a
            // Thumb-mode jump to 0x02006DD8.
            ctx.R3 = 0x02006DD9u;
            var var_vReg0 = ctx.R0;
            var var_b = 0x64u;
            var tmp2 = var_vReg0 + var_b;
            ctx.N = (int)(tmp2) < 0;
            ctx.Z = (tmp2) == 0;
            // C is set when the unsigned sum wraps below the first operand, and V when both
            // operands differ in sign from the result. For example, R0 = 0xFFFFFFC0 gives 0x24
            // with C set and V clear.
            ctx.C = (tmp2) < (var_vReg0);
            ctx.V = (int)((var_vReg0 ^ tmp2) & (var_b ^ tmp2)) < 0;
            ctx.R0 = tmp2;
            var var_b_alt = ctx.R3;
            // @ 0x020225A0 'bx r3'
            Scheduler.Cycles += CPUTiming.JumpCycles(var_b_alt, (var_b_alt & 0x1) != 0);
            // A target equal to ret is a plain return. Any other target is run through
            // IndirectJump, and TailJump then receives the R14 saved before that jump along with
            // ret.
            if ((var_b_alt & 0xFFFFFFFE) != ret)
            {
                // The unsigned subtraction wraps for lower targets, so this single compare catches
                // only 0x0202259E..0x020225A7, addresses inside this routine, and throws instead
                // of dispatching them.
                if ((var_b_alt & 0xFFFFFFFE) - 0x0202259Eu < 10u)
                    throw JumpError("FUN_0202259C", 0x020225A0u, var_b_alt);
                // R14 is copied before IndirectJump so that TailJump gets the value from before
                // the jump.
                var tmp6 = ctx.R14;
                IndirectJump(ctx, var_b_alt);
                TailJump(ctx, tmp6, ret);
            }
// CPSR bit 5 is the ARM Thumb state bit. It is rebuilt from bit 0 of R14, other bits are kept, and
// mask 0xFF is passed to WriteCPSR.
Block_3:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        // Original @ 0x020225A8 | size: 0x28
        public static void FUN_020225A8(Ctx ctx)
        {
            // @ 0x020225A8
            NoteEntry(0x020225A8u);
            var ret = ctx.R14 & 0xFFFFFFFE;
            // On a resume after an unwind, TakePendingResume chooses which call site to re-enter,
            // skipping the prologue and any earlier call.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020225C0u)) goto Resume_0x020225C0;
                if (TakePendingResume(0x020225CCu)) goto Resume_0x020225CC;
            }
Block_1:
            // @ 0x020225A8
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020225A0u, 12, true);
            NoteBlock(ctx, 0x020225A8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020225A8u);
            // @ 0x020225A8
            var var_c = ctx.R13;
            // Pushes R4, R5, R6 and R14 as a 16-byte frame below the old stack pointer in
            // ascending register order. The epilogue reads them back from the same offsets.
            var tmp2 = var_c - 0x10u;
            Memory.Write32(tmp2 + 0, (uint)(ctx.R4));
            Memory.Write32(tmp2 + 4, (uint)(ctx.R5));
            Memory.Write32(tmp2 + 8, (uint)(ctx.R6));
            Memory.Write32(tmp2 + 12, (uint)(ctx.R14));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp2, 4, true);
            ctx.R13 = var_c - 0x10u;
            // R5 and R4 keep the first two arguments because both are needed after the calls
            // below.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            ctx.R1 = ctx.R5;
            // R1 becomes Word(R0 + 0xAC) plus R3. For example, with Word returning 0x1000 and R3 =
            // 0x20, R1 = 0x1020.
            ctx.R1 = ctx.R1 + 0xACu;
            ctx.R1 = Word(ctx.R1);
            ctx.R6 = ctx.R2;
            // The first call receives R0 + 0x64, that R1, and R2 = 0.
            ctx.R0 = ctx.R0 + 0x64u;
            var var_vReg4 = ctx.R1;
            var var_w = ctx.R3;
            var tmp2_alt = var_vReg4 + var_w;
            ctx.C = (tmp2_alt) < (var_vReg4);
            ctx.V = (int)((var_vReg4 ^ tmp2_alt) & (var_w ^ tmp2_alt)) < 0;
            ctx.R1 = tmp2_alt;
            var var_h = 0u;
            ctx.N = (int)(var_h) < 0;
            ctx.Z = (var_h) == 0;
            ctx.R2 = var_h;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006E64u, true);
            // The return address after the call is stored with bit 0 set, marking a Thumb-mode
            // return.
            ctx.R14 = 0x020225C1u;
            PushActiveCall(0x020225C0u);
            Funcs.FUN_02006E64(ctx);
            PopActiveCall();
            // If the callee started an unwind, this method returns unless TryResumeAt names this
            // call site as the place to continue.
            if (IsUnwinding && !TryResumeAt(0x020225C0u)) return;
Resume_0x020225C0:
Block_3:
            // @ 0x020225C0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020225C0u, 6, true);
            // R5 becomes the first argument + 0x64. It is passed with the saved second argument
            // and R6, the saved third argument, to the second call.
            ctx.R5 = ctx.R5 + 0x64u;
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            var var_vReg5 = ctx.R6;
            var var_s = 0u;
            var tmp16 = var_vReg5 + var_s;
            ctx.N = (int)(tmp16) < 0;
            ctx.Z = (tmp16) == 0;
            ctx.C = (tmp16) < (var_vReg5);
            ctx.V = (int)((var_vReg5 ^ tmp16) & (var_s ^ tmp16)) < 0;
            ctx.R2 = tmp16;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006E7Cu, true);
            ctx.R14 = 0x020225CDu;
            PushActiveCall(0x020225CCu);
            Funcs.FUN_02006E7C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020225CCu)) return;
Resume_0x020225CC:
Block_5:
            // @ 0x020225CC
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020225C0u, 1, true);
            var var_vReg13 = ctx.R13;
            var tmp12 = var_vReg13;
            // Restores R4–R6 from the frame, loads the saved R14 as the branch target, and returns
            // R13 to its entry value.
            ctx.R4 = Memory.Read32(tmp12 + 0);
            ctx.R5 = Memory.Read32(tmp12 + 4);
            ctx.R6 = Memory.Read32(tmp12 + 8);
            var var_loadValue = Memory.Read32(tmp12 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp12, 4, false);
            ctx.R13 = var_vReg13 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(var_loadValue, (var_loadValue & 0x1) != 0);
            if ((var_loadValue & 0xFFFFFFFE) != ret)
            {
                // This rejects targets 0x020225AA..0x020225CD.
                if ((var_loadValue & 0xFFFFFFFE) - 0x020225AAu < 36u)
                    throw JumpError("FUN_020225A8", 0x020225CCu, var_loadValue);
                var tmp11 = ctx.R14;
                IndirectJump(ctx, var_loadValue);
                TailJump(ctx, tmp11, ret);
            }
// Here the T bit comes from the popped return address, not from the current R14.
Block_7:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((var_loadValue & 1) << 5), 0xFF);
        }

        // Original @ 0x020225D0 | size: 0xC
        public static void FUN_020225D0(Ctx ctx)
        {
            // @ 0x020225D0
            NoteEntry(0x020225D0u);
            var ret = ctx.R14 & 0xFFFFFFFE;
Block_1:
            // @ 0x020225D0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020225C0u, 3, true);
            NoteBlock(ctx, 0x020225D0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020225D0u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020225D8u);
            // Same shape as FUN_0202259C, but this tail branch goes to 0x02006C78 in Thumb mode
            // with R0 + 0x64.
            ctx.R3 = 0x02006C79u;
            var var_vReg45D0 = ctx.R0;
            var var_j = 0x64u;
            var tmp2 = var_vReg45D0 + var_j;
            ctx.N = (int)(tmp2) < 0;
            ctx.Z = (tmp2) == 0;
            ctx.C = (tmp2) < (var_vReg45D0);
            ctx.V = (int)((var_vReg45D0 ^ tmp2) & (var_j ^ tmp2)) < 0;
            ctx.R0 = tmp2;
            var var_e = ctx.R3;
            // @ 0x020225D4 'bx r3'
            Scheduler.Cycles += CPUTiming.JumpCycles(var_e, (var_e & 0x1) != 0);
            if ((var_e & 0xFFFFFFFE) != ret)
            {
                // This rejects targets 0x020225D2..0x020225DB.
                if ((var_e & 0xFFFFFFFE) - 0x020225D2u < 10u)
                    throw JumpError("FUN_020225D0", 0x020225D4u, var_e);
                var tmp6 = ctx.R14;
                IndirectJump(ctx, var_e);
                TailJump(ctx, tmp6, ret);
            }
// Unlike FUN_0202259C, the T bit here is taken from the branch target in R3.
Block_3:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((var_e & 1) << 5), 0xFF);
        }

        // Original @ 0x020225DC | size: 0x20
        public static void FUN_020225DC(Ctx ctx)
        {
            // @ 0x020225DC
            NoteEntry(0x020225DCu);
            var ret = ctx.R14 & 0xFFFFFFFE;
            if (HasPendingResume)
            {
                // As in FUN_020225A8, a resume skips directly to the instruction after the
                // interrupted call.
                if (TakePendingResume(0x020225E6u)) goto Resume_0x020225E6;
                if (TakePendingResume(0x020225F6u)) goto Resume_0x020225F6;
            }
Block_1:
            // @ 0x020225DC
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020225C0u, 2, true) + CPUTiming.FetchCycles(0x020225E0u, 3, true);
            NoteBlock(ctx, 0x020225DCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020225DCu);
            // @ 0x020225DC
            var var_c = ctx.R13;
            // Two-word frame holding R4 and R14 below the entry stack pointer.
            var tmp2 = var_c - 8;
            Memory.Write32(tmp2 + 0, (uint)(ctx.R4));
            Memory.Write32(tmp2 + 4, (uint)(ctx.R14));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp2, 2, true);
            ctx.R13 = var_c - 8;
            // R4 keeps the first argument across both calls, and R1 is moved into R0 as the
            // argument to FUN_02020918.
            ctx.R4 = ctx.R0;
            var var_vReg1 = ctx.R1;
            var var_e = 0u;
            var tmp1 = var_vReg1 + var_e;
            ctx.N = (int)(tmp1) < 0;
            ctx.Z = (tmp1) == 0;
            ctx.C = (tmp1) < (var_vReg1);
            ctx.V = (int)((var_vReg1 ^ tmp1) & (var_e ^ tmp1)) < 0;
            ctx.R0 = tmp1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020918u, true);
            ctx.R14 = 0x020225E7u;
            PushActiveCall(0x020225E6u);
            Funcs.FUN_02020918(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020225E6u)) return;
Resume_0x020225E6:
Block_3:
            // @ 0x020225E6
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020225E0u, 8, true);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 0xACu;
            ctx.R4 = ctx.R4 + 0xB0u;
            // The returned R0 is stored at first argument + 0xAC, the same offset that
            // FUN_020225A8 and FUN_02022600 pass to Word before adding R3.
            Memory.Write32(ctx.R1, ctx.R0);
            var var_vReg4D = ctx.R4;
            var var_r = 0u;
            var tmp21 = var_vReg4D + var_r;
            ctx.C = (tmp21) < (var_vReg4D);
            ctx.V = (int)((var_vReg4D ^ tmp21) & (var_r ^ tmp21)) < 0;
            ctx.R1 = tmp21;
            // FUN_01FF9A60 then receives R0 still holding that result, R1 = first argument + 0xB0,
            // and R2 = 0x40.
            var var_p = 0x40u;
            ctx.N = (int)(var_p) < 0;
            ctx.Z = (var_p) == 0;
            ctx.R2 = var_p;
            // Only a flat 2 cycles are charged for this call, unlike the JumpCycles charge before
            // the other calls.
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020225F7u;
            PushActiveCall(0x020225F6u);
            Funcs.FUN_01FF9A60(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020225F6u)) return;
Resume_0x020225F6:
Block_5:
            // @ 0x020225F6
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020225E0u, 2, true);
            // R0 is set to 1 as the return value, whatever the calls produced.
            var var_g = 0x00000001u;
            ctx.N = (int)(var_g) < 0;
            ctx.Z = (var_g) == 0;
            ctx.R0 = var_g;
            var var_vReg13 = ctx.R13;
            var tmp31 = var_vReg13;
            ctx.R4 = Memory.Read32(tmp31 + 0);
            var var_loadValue = Memory.Read32(tmp31 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp31, 2, false);
            ctx.R13 = var_vReg13 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(var_loadValue, (var_loadValue & 0x1) != 0);
            if ((var_loadValue & 0xFFFFFFFE) != ret)
            {
                // This rejects targets 0x020225DE..0x020225F9.
                if ((var_loadValue & 0xFFFFFFFE) - 0x020225DEu < 28u)
                    throw JumpError("FUN_020225DC", 0x020225F8u, var_loadValue);
                var tmp30 = ctx.R14;
                IndirectJump(ctx, var_loadValue);
                TailJump(ctx, tmp30, ret);
            }
Block_7:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((var_loadValue & 1) << 5), 0xFF);
        }

        // Original @ 0x020225FC | size: 0x4
        public static void FUN_020225FC(Ctx ctx)
        {
            // @ 0x020225FC
            NoteEntry(0x020225FCu);
            // A lone return through R14. The target is read after the event check and compared
            // with ret taken on entry, so the two differ only if R14 changed in between.
            var ret = ctx.R14 & 0xFFFFFFFE;
Block_1:
            // @ 0x020225FC
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020225E0u, 1, true);
            NoteBlock(ctx, 0x020225FCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020225FCu);
            // @ 0x020225FC
            var var_loadValue = ctx.R14;
            // @ 0x020225FC 'bx lr'
            Scheduler.Cycles += CPUTiming.JumpCycles(var_loadValue, (var_loadValue & 0x1) != 0);
            if ((var_loadValue & 0xFFFFFFFE) != ret)
            {
                var tmp3 = ctx.R14;
                IndirectJump(ctx, var_loadValue);
                TailJump(ctx, tmp3, ret);
            }
            // With no self-range check here, any differing target goes straight to IndirectJump.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        // Original @ 0x02022600 | size: 0x14
        public static void FUN_02022600(Ctx ctx)
        {
            // @ 0x02022600
            NoteEntry(0x02022600u);
            uint var_loadValue0, tmp1, var_t, var_u, tmp4;
            var ret = ctx.R14 & 0xFFFFFFFE;
            // One guard replaces the resume labels. The prologue and call run unless a pending
            // resume at 0x0202260E is taken, and the variables declared above serve both paths.
            if (!HasPendingResume || !TakePendingResume(0x0202260Eu))
            {
Block_2:
                // @ 0x02022600
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02022600u, 7, true);
                NoteBlock(ctx, 0x02022600u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02022600u);
                // @ 0x02022600
                var var_vReg13 = ctx.R13;
                var tmp0 = var_vReg13 - 8u;
                Memory.Write32(tmp0 + 0, (uint)(ctx.R4));
                Memory.Write32(tmp0 + 4, (uint)(ctx.R14));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp0, 2, true);
                ctx.R13 = var_vReg13 - 8u;
                // R0 becomes Word(R0 + 0xAC) + R3 as the first argument to FUN_01FF9A60, and R4
                // holds the caller's R2 across the call.
                ctx.R0 = ctx.R0 + 0xACu;
                ctx.R0 = Word(ctx.R0);
                ctx.R4 = ctx.R2;
                tmp1 = ctx.R0;
                var launder_t6 = (uint)ctx.R3;
                var_t = tmp1;
                var_u = launder_t6;
                tmp4 = var_t + var_u;
                ctx.N = (int)(tmp4) < 0;
                ctx.Z = (tmp4) == 0;
                ctx.C = (tmp4) < (var_t);
                ctx.V = (int)((var_t ^ tmp4) & (var_u ^ tmp4)) < 0;
                ctx.R0 = tmp4;
                // As in FUN_020225DC, this call is charged a flat 2 cycles.
                Scheduler.Cycles += 2;
                ctx.R14 = 0x0202260fu;
                PushActiveCall(0x0202260Eu);
                Funcs.FUN_01FF9A60(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0202260Eu)) return;
            }
            // @ 0x0202260E
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02022600u, 2, true);
            // The saved R2 is returned in R0, with N and Z set from it.
            var var_t_2 = ctx.R4;
            var var_u_2 = 0u;
            var tmp10 = var_t_2 + var_u_2;
            ctx.N = (int)(tmp10) < 0;
            ctx.Z = (tmp10) == 0;
            ctx.C = (tmp10) < (var_t_2);
            ctx.V = (int)((var_t_2 ^ tmp10) & (var_u_2 ^ tmp10)) < 0;
            ctx.R0 = tmp10;
            var var_vReg13_2 = ctx.R13;
            var tmp9 = var_vReg13_2;
            ctx.R4 = Memory.Read32(tmp9 + 0);
            var_loadValue0 = Memory.Read32(tmp9 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp9, 2, false);
            ctx.R13 = var_vReg13_2 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(var_loadValue0, (var_loadValue0 & 0x1) != 0);
            if ((var_loadValue0 & 0xFFFFFFFE) != ret)
            {
                // This rejects targets 0x02022602..0x02022611.
                if ((var_loadValue0 & 0xFFFFFFFE) - 0x02022602u < 16u)
                    throw JumpError("FUN_02022600", 0x02022610u, var_loadValue0);
                var tmp8 = ctx.R14;
                IndirectJump(ctx, var_loadValue0);
                TailJump(ctx, tmp8, ret);
            }
Block_7:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((var_loadValue0 & 1) << 5), 0xFF);
        }

        // Original @ 0x02022614 | size: 0x4
        public static void FUN_02022614(Ctx ctx)
        {
            // @ 0x02022614
            NoteEntry(0x02022614u);
            // Same lone-return shape as FUN_020225FC, charged against the fetch window at
            // 0x02022600.
            var ret = ctx.R14 & 0xFFFFFFFE;
Block_1:
            // @ 0x02022614
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022600u, 1, true);
            NoteBlock(ctx, 0x02022614u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02022614u);
            // @ 0x02022614
            var var_loadValue = ctx.R14;
            // @ 0x02022614 'bx lr'
            Scheduler.Cycles += CPUTiming.JumpCycles(var_loadValue, (var_loadValue & 0x1) != 0);
            if ((var_loadValue & 0xFFFFFFFE) != ret)
            {
                var tmp3 = ctx.R14;
                IndirectJump(ctx, var_loadValue);
                TailJump(ctx, tmp3, ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
