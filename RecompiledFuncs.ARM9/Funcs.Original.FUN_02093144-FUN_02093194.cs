/*
 * Emulates two ARM Thumb routines on a RecompContext register file, charging Scheduler cycles for
 * each block and keeping the N, Z, C and V flags in step with the instructions. FUN_02093144 reads
 * a signed byte and a word from a table at 0x021A5C98. Depending on them it calls FUN_02092ECC,
 * returns at once, or writes four fields into a record selected by R0 at a stride of 0xB0.
 * FUN_02093194 makes six calls in a fixed order, setting constant arguments in R0 to R2 before
 * some of them. Both push R3 and R14 on entry, pop them on exit, and register each call site with
 * PushActiveCall so that an unwind can re-enter at the label that follows the call.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes R0 as a record index and R1 as a 16-bit value. R1 is only stored on the path that
        /// writes the record.
        /// </summary>
        public static void FUN_02093144(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02093144u);
            // Bit 0 is cleared so that the later comparison with the popped return address ignores
            // the Thumb bit.
            uint returnAddr_1 = ctx.R14 & ~1u;
            // When a resume is pending, execution skips the prologue and jumps to the label after
            // the matching call site, where the stack frame already exists.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0209317Au)) goto L_0209317A;
                else if (Recomp.TakePendingResume(0x0209317Eu)) goto L_0209317E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093140u, 11, true);
            Recomp.NoteBlock(ctx, 0x02093144u);
            // Pending events are serviced before this block touches memory.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02093144u);
            // Pushes R3 and R14, with R3 at the lower address. Each exit path pops R3 back, so the
            // caller sees R3 unchanged.
            uint value_9 = ctx.R13;
            uint address_28 = value_9 - 8;
            Memory.Write32(address_28, ctx.R3);
            Memory.Write32(address_28 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address_28, 2, true);
            ctx.R13 = value_9 - 8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093180u);
            ctx.R3 = 0x021A5C98u;
            ctx.R2 = 0x00000002u;
            // Reads the signed byte at 0x021A5C9A.
            ctx.R2 = (uint)((sbyte)Memory.Read8((ctx.R3 + ctx.R2)));
            // These steps reduce R2 to the low byte of (value - 13). For example, 13 gives 0, 14
            // gives 1, 12 gives 0xFF and 15 gives 2.
            ctx.R2 = ctx.R2 - 0x0000000Du;
            ctx.R2 = ctx.R2 << 24;
            ctx.R2 = (uint)((int)ctx.R2 >> 24);
            ctx.R2 = ctx.R2 << 24;
            ctx.R2 = ctx.R2 >> 24;
            uint value_10 = ctx.R2;
            uint value_11 = 0x00000001u;
            uint result_72 = value_10 - value_11;
            ctx.N = (int)result_72 < 0;
            ctx.Z = result_72 == 0;
            ctx.C = value_10 >= value_11;
            ctx.V = (int)((value_10 ^ value_11) & (value_10 ^ result_72)) < 0;
            // This is an unsigned "higher" test. Any byte other than 13 or 14 branches to the call
            // of FUN_02092ECC, with R0 and R1 untouched, R2 holding the reduced byte and R3
            // holding the table base.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209317Au, true);
                goto L_0209317A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093140u, 3, true);
            // The record is written only if this word equals exactly 1. Any other value goes
            // straight to the pop at 0x0209317E.
            ctx.R2 = Loads.Word(ctx.R3 + 0x00000060u);
            uint value_12 = ctx.R2;
            uint value_13 = 0x00000001u;
            uint result_73 = value_12 - value_13;
            ctx.N = (int)result_73 < 0;
            ctx.Z = result_73 == 0;
            ctx.C = value_12 >= value_13;
            ctx.V = (int)((value_12 ^ value_13) & (value_12 ^ result_73)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209317Eu, true);
                goto L_0209317E;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02093160u, 13, true);
            ctx.R2 = 0x000000B0u;
            // Computes the record offset. The low 32 bits of a product are the same whether it is
            // signed or unsigned, so R0 = 2 gives 0x160.
            uint result_74 = ((uint)((int)(ctx.R0) * (int)(ctx.R2)));
            ctx.R2 = result_74;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093184u);
            ctx.R0 = 0x021A5F13u;
            ctx.R3 = 0x00000007u;
            // Stores the constant 7 as a byte at offset 0x13 from 0x021A5F00 plus the record
            // offset.
            Memory.Write8((ctx.R0 + ctx.R2), (byte)(ctx.R3));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093188u);
            ctx.R0 = 0x021A5F16u;
            // Only the low 16 bits of R1 are stored.
            Memory.Write16((ctx.R0 + ctx.R2), (ushort)(ctx.R1));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209318Cu);
            ctx.R0 = 0x021A5F18u;
            // A flag-setting move of zero clears N and sets Z. The zero left in R1 is then stored
            // as both a halfword and a byte.
            uint result_75 = 0x00000000u;
            ctx.N = (int)result_75 < 0;
            ctx.Z = result_75 == 0;
            ctx.R1 = result_75;
            Memory.Write16((ctx.R0 + ctx.R2), (ushort)(ctx.R1));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093190u);
            ctx.R0 = 0x021A5F25u;
            Memory.Write8((ctx.R0 + ctx.R2), (byte)(ctx.R1));
            // Pops R3 and the return address. The return address is checked instead of being
            // trusted as a plain return.
            uint address_29 = ctx.R13;
            uint address_30 = address_29;
            ctx.R3 = Memory.Read32(address_30);
            uint value_14 = Memory.Read32(address_30 + 0x00000004u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address_30, 2, false);
            ctx.R13 = address_29 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(value_14, (value_14 & 1u) != 0u);
            // A return address that differs from the caller's R14 is either a label inside this
            // method or an outside target.
            if ((value_14 & ~1u) != returnAddr_1)
            {
                uint __target_2 = (value_14 & ~1u);
                switch (__target_2)
                {
                    case 0x0209317Au:
                        goto L_0209317A;
                    case 0x0209317Eu:
                        goto L_0209317E;
                }
                // The unsigned subtraction wraps addresses below 0x02093146 to large values. Only
                // targets from 0x02093146 to 0x02093193 that are not labels are rejected.
                if (__target_2 - 0x02093146u < 78)
                    throw Recomp.JumpError("FUN_02093144", 0x02093178u, value_14);
                uint __continue_3 = ctx.R14;
                // An outside target runs through IndirectJump, and TailJump then reconciles the
                // saved R14 with this method's return address.
                Recomp.IndirectJump(ctx, value_14);
                Recomp.TailJump(ctx, __continue_3, returnAddr_1);
            }
            // The Thumb state bit follows bit 0 of the popped return address, matching
            // an interworking return.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((value_14 & 1u) << 5), 0xFF);
            return;
        L_0209317A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093160u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02092ECCu, true);
            // The link value has bit 0 set, which marks a Thumb return to 0x0209317E.
            ctx.R14 = 0x0209317Fu;
            Recomp.PushActiveCall(0x0209317Eu);
            Funcs.FUN_02092ECC(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume here, the method leaves without
            // popping, because the frame is abandoned.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209317Eu)) return;
        L_0209317E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02093160u, 1, true);
            uint address_31 = ctx.R13;
            uint address_32 = address_31;
            ctx.R3 = Memory.Read32(address_32);
            uint value_15 = Memory.Read32(address_32 + 0x00000004u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address_32, 2, false);
            ctx.R13 = address_31 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(value_15, (value_15 & 1u) != 0u);
            // This is the same return check as the earlier exit. A matching address skips straight
            // to the Thumb-bit update.
            if ((value_15 & ~1u) == returnAddr_1) goto L_0209319A;
            uint __target_4 = (value_15 & ~1u);
            switch (__target_4)
            {
                case 0x0209317Au:
                    goto L_0209317A;
                case 0x0209317Eu:
                    goto L_0209317E;
            }
            if (__target_4 - 0x02093146u < 78)
                throw Recomp.JumpError("FUN_02093144", 0x0209317Eu, value_15);
            uint __continue_4 = ctx.R14;
            Recomp.IndirectJump(ctx, value_15);
            Recomp.TailJump(ctx, __continue_4, returnAddr_1);
        L_0209319A:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((value_15 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Takes no register arguments. R0, R1 and R2 are set to constants before the calls that
        /// need them.
        /// </summary>
        public static void FUN_02093194(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02093194u);
            uint returnAddr_2 = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0209319Cu)) goto L_0209319C;
                else if (Recomp.TakePendingResume(0x020931A0u)) goto L_020931A0;
                else if (Recomp.TakePendingResume(0x020931AAu)) goto L_020931AA;
                else if (Recomp.TakePendingResume(0x020931B0u)) goto L_020931B0;
                else if (Recomp.TakePendingResume(0x020931B4u)) goto L_020931B4;
                else if (Recomp.TakePendingResume(0x020931BAu)) goto L_020931BA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093180u, 4, true);
            Recomp.NoteBlock(ctx, 0x02093194u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02093194u);
            uint value_16 = ctx.R13;
            uint address_33 = value_16 - 8;
            Memory.Write32(address_33, ctx.R3);
            Memory.Write32(address_33 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address_33, 2, true);
            ctx.R13 = value_16 - 8;
            // Passes 1 in R0. The later call to the same function at 0x020931AA passes 0.
            uint result_76 = 0x00000001u;
            ctx.N = (int)result_76 < 0;
            ctx.Z = result_76 == 0;
            ctx.R0 = result_76;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02058A0Cu, true);
            ctx.R14 = 0x0209319Du;
            Recomp.PushActiveCall(0x0209319Cu);
            Funcs.FUN_02058A0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209319Cu)) return;
        L_0209319C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093180u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02053064u, true);
            ctx.R14 = 0x020931A1u;
            Recomp.PushActiveCall(0x020931A0u);
            Funcs.FUN_02053064(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020931A0u)) return;
        L_020931A0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020931A0u, 5, true);
            // Arguments for FUN_02024700 are 8, 3 and 0 in R0, R1 and R2.
            ctx.R0 = 0x00000008u;
            ctx.R1 = 0x00000003u;
            uint result_77 = 0x00000000u;
            ctx.N = (int)result_77 < 0;
            ctx.Z = result_77 == 0;
            ctx.R2 = result_77;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02024700u, true);
            ctx.R14 = 0x020931ABu;
            Recomp.PushActiveCall(0x020931AAu);
            Funcs.FUN_02024700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020931AAu)) return;
        L_020931AA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020931A0u, 3, true);
            // Clears R0 for the second call to FUN_02058A0C.
            uint result_78 = 0x00000000u;
            ctx.N = (int)result_78 < 0;
            ctx.Z = result_78 == 0;
            ctx.R0 = result_78;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02058A0Cu, true);
            ctx.R14 = 0x020931B1u;
            Recomp.PushActiveCall(0x020931B0u);
            Funcs.FUN_02058A0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020931B0u)) return;
        L_020931B0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020931A0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205D580u, true);
            ctx.R14 = 0x020931B5u;
            Recomp.PushActiveCall(0x020931B4u);
            Funcs.FUN_0205D580(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020931B4u)) return;
        L_020931B4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020931A0u, 3, true);
            // Passes 1 in R0 to FUN_02058F78, the last call before the epilogue.
            uint result_79 = 0x00000001u;
            ctx.N = (int)result_79 < 0;
            ctx.Z = result_79 == 0;
            ctx.R0 = result_79;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02058F78u, true);
            ctx.R14 = 0x020931BBu;
            Recomp.PushActiveCall(0x020931BAu);
            Funcs.FUN_02058F78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020931BAu)) return;
        L_020931BA:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020931A0u, 1, true);
            uint address_34 = ctx.R13;
            uint address_35 = address_34;
            ctx.R3 = Memory.Read32(address_35);
            uint value_17 = Memory.Read32(address_35 + 0x00000004u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address_35, 2, false);
            ctx.R13 = address_34 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(value_17, (value_17 & 1u) != 0u);
            if ((value_17 & ~1u) == returnAddr_2) goto L_020931BE;
            // Return targets from 0x02093196 to 0x020931BB fall inside this method and raise a
            // jump error.
            if ((value_17 & ~1u) - 0x02093196u < 38)
                throw Recomp.JumpError("FUN_02093194", 0x020931BAu, value_17);
            uint __continue_5 = ctx.R14;
            Recomp.IndirectJump(ctx, value_17);
            Recomp.TailJump(ctx, __continue_5, returnAddr_2);
        // The Thumb state bit follows bit 0 of the popped address, as on every other return path.
        L_020931BE:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((value_17 & 1u) << 5), 0xFF);
        }
    }
}
