/*
 * Fills in one 24-byte entry of a table that starts 56 bytes past the address in R0, indexed by
 * R2, using R1, R3 and five stack arguments, then calls FUN_02057E8C and returns the entry's
 * address in R0. Guest registers live in ctx and guest memory is reached through Memory, Word and
 * Halfword; R3–R6 and R14 are saved on the guest stack at entry and restored at exit.
 * Scheduler.Cycles is charged per block, and pending events are serviced once it reaches
 * NextEvent. Labels let execution resume mid-function after an unwind, and the popped return
 * address decides whether control returns normally or jumps elsewhere.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020597A4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020597A4);
            // Bit 0 of R14 marks Thumb state; it is masked off so it can be compared with the
            // popped return address at exit.
            var _return_target = ctx.R14 & ~1u;
            // With a resume pending, each TakePendingResume call tests one label and jumps there,
            // skipping the prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020597C0)) goto l_020597C0;
                if (Recomp.TakePendingResume(0x020597C2)) goto l_020597C2;
                if (Recomp.TakePendingResume(0x020597EA)) goto l_020597EA;
                if (Recomp.TakePendingResume(0x02059802)) goto l_02059802;
                if (Recomp.TakePendingResume(0x0205982A)) goto l_0205982A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020597A0, 11, true);
            Recomp.NoteBlock(ctx, 0x020597A4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020597A4);
            uint r13_25 = ctx.R13;
            // Five words (R3, R4, R5, R6, R14) go below the stack pointer, lowest register at the
            // lowest address; 12 more bytes are then reserved for the callee's stack arguments.
            var addr_26 = r13_25 - 20;
            Memory.Write32(addr_26, ctx.R3);
            Memory.Write32(addr_26 + 4, ctx.R4);
            Memory.Write32(addr_26 + 8, ctx.R5);
            Memory.Write32(addr_26 + 12, ctx.R6);
            Memory.Write32(addr_26 + 16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_26, 5, true);
            ctx.R13 = r13_25 - 20;
            // After both adjustments the caller's stack arguments sit at R13+32 (first), +36, +40,
            // +44 and +48 (fifth).
            ctx.R13 = ctx.R13 - 12;
            ctx.R5 = ctx.R1;
            ctx.R1 = ctx.R2;
            ctx.R2 = 24;
            ctx.R4 = ctx.R1;
            ctx.R0 = ctx.R0 + 56;
            var _mul_result_28 = ctx.R2 * ctx.R4;
            ctx.R4 = _mul_result_28;
            // R4 = R0 + 56 + 24 * R2; for example R2 = 2 gives R0 + 104.
            ctx.R4 = ctx.R0 + ctx.R4;
            var _op1_29 = ctx.R5;
            ctx.Z = _op1_29 == 0;
            // The constant added to the first stack argument depends on R1: zero takes l_020597C0
            // and gives 24 << 22 = 0x06000000, nonzero gives 0x62 << 20 = 0x06200000.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020597C0, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020597A0, 3, true);
                ctx.R2 = 0x62;
                ctx.R2 = ctx.R2 << 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020597C2, true);
                goto l_020597C2;
            }
l_020597C0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020597C0, 1, true);
            ctx.R2 = ctx.R2 << 22;
l_020597C2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020597C0, 15, true) + CPUTiming.FetchCycles(0x020597E0, 4, true);
            ctx.R0 = Word(ctx.R13 + 32);
            ctx.R6 = Word(ctx.R13 + 36);
            ctx.R0 = ctx.R0 + ctx.R2;
            // Offset 8 receives the first stack argument plus the constant chosen above.
            Memory.Write32((ctx.R4 + 8), ctx.R0);
            ctx.R0 = 3;
            ctx.R2 = Word((ctx.R4 + 12));
            ctx.R0 = ctx.R0 << 30;
            ctx.R0 = ctx.R0 & ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059830);
            ctx.R2 = 0x3fffffff;
            ctx.R2 = ctx.R2 & ctx.R6;
            // Offset 12 keeps its top two bits and takes its low 30 bits from the second stack
            // argument; e.g. existing 0x40000000 and argument 0x12345678 give 0x52345678.
            ctx.R0 = ctx.R0 | ctx.R2;
            Memory.Write32((ctx.R4 + 12), ctx.R0);
            ctx.R0 = Word(ctx.R13 + 44);
            Memory.Write32((ctx.R4 + 16), ctx.R0);
            // Offset 16 took the fourth stack argument; the halfword at offset 20 takes the low 16
            // bits of R3.
            Memory.Write16((ctx.R4 + 20), (ushort)ctx.R3);
            ctx.R0 = Word(ctx.R13 + 48);
            // R3 becomes 1 when the fifth stack argument is nonzero, else 0.
            ctx.R3 = 1;
            var _op1_68 = ctx.R0;
            ctx.Z = _op1_68 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020597EA, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020597E0, 1, true);
                ctx.R3 = 0;
            }
l_020597EA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020597E0, 11, true);
            ctx.R0 = Halfword((ctx.R4 + 22));
            ctx.R2 = 1;
            ctx.R0 = ctx.R0 & ~ctx.R2;
            ctx.R2 = ctx.R3 << 16;
            ctx.R3 = ctx.R2 >> 16;
            ctx.R2 = 1;
            ctx.R3 = ctx.R3 & ctx.R2;
            // Only bit 0 of the halfword at offset 22 changes, receiving the flag from R3; its
            // other bits are kept.
            ctx.R0 = ctx.R0 | ctx.R3;
            NTRModern.ARM9.Memory.Write16((ctx.R4 + 22), (ushort)ctx.R0);
            var _op1_86 = ctx.R5;
            ctx.Z = _op1_86 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02059802, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02059800, 1, true);
                // When R1 was zero R2 is cleared; otherwise it still holds the constant chosen at
                // entry.
                ctx.R2 = 0;
            }
l_02059802:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059800, 15, true) + CPUTiming.FetchCycles(0x02059820, 5, true);
            ctx.R2 = ctx.R2 << 16;
            ctx.R2 = ctx.R2 >> 16;
            ctx.R2 = ctx.R2 << 31;
            ctx.R0 = Halfword((ctx.R4 + 22));
            ctx.R3 = 2;
            // Shifting left 31 then logically right 30 moves bit 0 of R2's low halfword into bit
            // 1, so a 1 becomes 2; bit 1 of offset 22 is cleared and replaced by it.
            ctx.R2 = ctx.R2 >> 30;
            ctx.R0 = ctx.R0 & ~ctx.R3;
            ctx.R0 = ctx.R0 | ctx.R2;
            Memory.Write16((ctx.R4 + 22), (ushort)ctx.R0);
            ctx.R0 = Word(ctx.R13 + 40);
            ctx.R3 = Word(ctx.R13 + 48);
            // Outgoing stack arguments: the third and fourth incoming stack arguments at R13 and
            // R13+4, zero at R13+8; R3 carries the fifth incoming argument.
            Memory.Write32((ctx.R13), ctx.R0);
            ctx.R0 = Word(ctx.R13 + 44);
            ctx.R2 = 0;
            Memory.Write32((ctx.R13 + 4), ctx.R0);
            ctx.R0 = ctx.R1;
            var _lhs_111 = ctx.R5;
            var _rhs_112 = 0u;
            var _alu_add_111 = (uint)((int)_lhs_111 + (int)_rhs_112);
            ctx.N = (int)_alu_add_111 < 0;
            ctx.Z = _alu_add_111 == 0;
            ctx.C = _alu_add_111 < _lhs_111;
            ctx.V = (int)((_lhs_111 ^ _alu_add_111) & (_rhs_112 ^ _alu_add_111)) < 0;
            // The callee gets R0 = the index from entry R2, R1 = entry R1 and R2 = 0; flags
            // reflect R1 compared with zero.
            ctx.R1 = _alu_add_111;
            Memory.Write32((ctx.R13 + 8), ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02057E8C, true);
            // Bit 0 set in R14 makes the callee's return land in Thumb state at the next label.
            ctx.R14 = 0x0205982B;
            Recomp.PushActiveCall(0x0205982A);
            Funcs.FUN_02057E8C(ctx);
            Recomp.PopActiveCall();
            // If the callee began an unwind that cannot resume here, the function exits without
            // restoring registers or the stack.
            if ((Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205982A))) return;
l_0205982A:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02059820, 3, true);
            var _lhs_116 = ctx.R4;
            var _rhs_117 = 0u;
            var _alu_add_116 = (uint)((int)_lhs_116 + (int)_rhs_117);
            ctx.N = (int)_alu_add_116 < 0;
            ctx.Z = _alu_add_116 == 0;
            ctx.C = _alu_add_116 < _lhs_116;
            ctx.V = (int)((_lhs_116 ^ _alu_add_116) & (_rhs_117 ^ _alu_add_116)) < 0;
            // The returned R0 is the entry address from R4, not the callee's result.
            ctx.R0 = _alu_add_116;
            ctx.R13 = ctx.R13 + 12;
            uint r13_118 = ctx.R13;
            var addr_119 = r13_118;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(addr_119);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_119 + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(addr_119 + 8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(addr_119 + 12);
            uint _return_target_local_44 = NTRModern.ARM9.Memory.Read32(addr_119 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_119, 5, false);
            ctx.R13 = r13_118 + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(_return_target_local_44, (_return_target_local_44 & 1u) != 0u);
            // When the popped address matches the entry return target, only the Thumb bit update
            // below runs.
            if ((_return_target_local_44 & ~1u) != _return_target)
            {
                switch (_return_target_local_44 & ~1u)
                {
                    case 0x020597C0:
                        goto l_020597C0;
                    case 0x020597C2:
                        goto l_020597C2;
                    case 0x020597EA:
                        goto l_020597EA;
                    case 0x02059802:
                        goto l_02059802;
                    default:
                        // Addresses from 0x020597A6 to 0x02059833 lie inside this function but
                        // match no label, so they throw; any other address goes through
                        // IndirectJump and then TailJump with the saved R14 and entry return
                        // target.
                        if ((_return_target_local_44 & ~1u) - 0x020597A6 < 0x8e)
                            throw Recomp.JumpError("FUN_020597A4", 0x0205982E, _return_target_local_44);
                        var _old_lr_127 = ctx.R14;
                        Recomp.IndirectJump(ctx, _return_target_local_44);
                        Recomp.TailJump(ctx, _old_lr_127, _return_target);
                        break;
                }
            }
            // CPSR bit 5 (Thumb) follows bit 0 of the popped return address.
            ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (_return_target_local_44 & 1) << 5, 255);
        }
    }
}
