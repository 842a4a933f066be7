/*
 * Runs one guest ARM routine against a register context. It pushes R3–R7 and LR, keeps the
 * incoming R0 as an index in R5 and R1 in R6, and returns at once when the index is below 4.
 * Otherwise it writes and reads bytes in a table with 0xB0-byte entries, calls FUN_020987A4 and
 * then FUN_02087204, and writes one byte into a table at 0x0219F804 in a slot that depends on
 * whether the index is below 7. Both exits pop the frame and send the restored LR to the caller,
 * to a label here, or through an indirect jump, and a pending resume can enter at any of the four
 * labels.
 */
using LibRecomp;
using LibRecomp.ARM9;
using MemoryApi = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
using Recomp = LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0208736C(
            LibRecomp.RecompContext ctx) {
            Recomp.NoteEntry(0x0208736Cu);
            // Holds the return address with its Thumb bit cleared; the pop paths compare the
            // restored LR with it to tell a plain return from any other target.
            uint savedReturn = ctx.R14 & 0xFFFFFFFEu;

            // Instruction-level resume lookup.
            if (Recomp.HasPendingResume) {
                // Each check consumes a matching pending resume and jumps straight to that label,
                // skipping the prologue and the frame push.
                if (Recomp.TakePendingResume(0x0208739Cu)) {
                    goto l_0208739C;
                }
                if (Recomp.TakePendingResume(0x020873A6u)) {
                    goto l_020873A6;
                }
                if (Recomp.TakePendingResume(0x020873B4u)) {
                    goto l_020873B4;
                }
                if (Recomp.TakePendingResume(0x020873BAu)) {
                    goto l_020873BA;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02087360u, 5, true);
            Recomp.NoteBlock(ctx, 0x0208736Cu);
            // Pending scheduler events are handled once the cycle count reaches the next event
            // time, before any guest memory is touched.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0208736Cu);
            }
            uint sp = ctx.R13;
            // Full-descending push: R3 sits at the lowest of the six words and LR at the highest,
            // and both pops read them back in that order from the new SP.
            uint addr = sp - 24;
            MemoryApi.Write32(addr, ctx.R3);
            MemoryApi.Write32(addr + 4, ctx.R4);
            MemoryApi.Write32(addr + 8, ctx.R5);
            MemoryApi.Write32(addr + 12, ctx.R6);
            MemoryApi.Write32(addr + 16, ctx.R7);
            MemoryApi.Write32(addr + 20, ctx.R14);
            // The saving for six sequential accesses is subtracted from the charged cycles, as the
            // pops also do.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
            ctx.R13 = sp - 24;
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R1;

            {
                uint a = ctx.R5;
                uint b = 4u;
                // R4 = index − 4, and N marks a negative signed result, so R0 = 2 gives 0xFFFFFFFE
                // and takes the early exit.
                uint r = a - b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = (uint)a >= (uint)b;
                // V is set when the operands differ in sign and the result's sign differs from the
                // first operand, which is signed overflow for a subtraction.
                ctx.V = (int)(((a ^ b) & (a ^ r)) >> 31) != 0;
                ctx.R4 = r;
            }
            if (ctx.N) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020873BAu, true);
                goto l_020873BA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02087360u, 5, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02087380u, 14, true);
            ctx.R1 = 0xb0;
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020873BCu);
            ctx.R2 = 0x021A5EF4u;
            // The entry offset is R4 × 0xB0, so R0 = 6 gives R4 = 2 and a write to 0x021A5EF4 +
            // 0x160 = 0x021A6054.
            ctx.R0 = ctx.R1 * ctx.R0;
            ctx.R3 = 0;
            MemoryApi.Write8(ctx.R2 + ctx.R0, (byte)ctx.R3);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020873C0u);
            ctx.R2 = 0x021A5F13u;
            // 0 − 2 wraps to 0xFFFFFFFE, so the byte stored is 0xFE.
            ctx.R3 = ctx.R3 - 2;
            MemoryApi.Write8(ctx.R2 + ctx.R0, (byte)ctx.R3);
            {
                uint a = ctx.R5;
                uint b = 0;
                uint r = a + b;
                ctx.C = r < (uint)a;
                ctx.V = (int)(((a ^ r) & (b ^ r)) >> 31) != 0;
                ctx.R2 = r;
            }
            // This offset uses R5 rather than R4, so the read lands 4 × 0xB0 = 0x2C0 bytes past
            // the R4-based offset with the same base.
            ctx.R2 = ctx.R1 * ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020873C4u);
            ctx.R1 = 0x021A5EE8u;
            ctx.R0 = 5;
            // The loaded byte becomes R1 for FUN_020987A4, with R0 = 5 and R2 and R3 zero.
            ctx.R1 = MemoryApi.Read8(ctx.R1 + ctx.R2);
            ctx.R2 = 0;
            ctx.R3 = 0;
            {
                uint r = 5u;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.R7 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020987A4u, true);
            // LR gets the resume address with bit 0 set as a Thumb return. If the callee is
            // unwinding and the resume cannot be taken here, the routine returns without running
            // the rest.
            ctx.R14 = 0x0208739Du;
            Recomp.PushActiveCall(0x0208739Cu);
            Funcs.FUN_020987A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208739Cu)) {
                return;
            }
        l_0208739C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02087380u, 2, true) + CPUTiming.FetchCycles(0x020873A0u, 3, true);
            // The second call gets R0 = index − 4, R1 = 0 and R2 = the value kept from the
            // incoming R1.
            ctx.R0 = ctx.R4;
            ctx.R1 = 0;
            {
                uint a = ctx.R6;
                uint b = 0;
                uint r = a + b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = r < (uint)a;
                ctx.V = (int)(((a ^ r) & (b ^ r)) >> 31) != 0;
                ctx.R2 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02087204u, true);
            ctx.R14 = 0x020873A7u;
            Recomp.PushActiveCall(0x020873A6u);
            Funcs.FUN_02087204(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020873A6u)) {
                return;
            }
        l_020873A6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020873A0u, 2, true);
            {
                uint a = ctx.R5;
                uint b = 7u;
                uint r = a - b;
                ctx.N = (int)r < 0;
                ctx.V = (int)(((a ^ b) & (a ^ r)) >> 31) != 0;
            }
            // N != V is a signed less-than. An index below 7 writes at the slot index − 4, and 7
            // or more writes at R4 − 3, which is index − 7.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020873B4u, true);
                goto l_020873B4;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020873A0u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020873C8u);
            ctx.R0 = 0x0219F804u;
            // R7 was set to 5 before the calls, so if they leave it unchanged, the byte written is
            // 5 − 6 = 0xFF.
            ctx.R2 = ctx.R7 - 6;
            {
                uint a = ctx.R4;
                uint b = 3u;
                uint r = a - b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = (uint)a >= (uint)b;
                ctx.V = (int)(((a ^ b) & (a ^ r)) >> 31) != 0;
                ctx.R1 = r;
            }
            MemoryApi.Write8(ctx.R0 + ctx.R1, (byte)ctx.R2);
            {
                uint fsp = ctx.R13;
                uint faddr = fsp;
                ctx.R3 = MemoryApi.Read32(faddr);
                ctx.R4 = MemoryApi.Read32(faddr + 4);
                ctx.R5 = MemoryApi.Read32(faddr + 8);
                ctx.R6 = MemoryApi.Read32(faddr + 12);
                ctx.R7 = MemoryApi.Read32(faddr + 16);
                uint restore_pc = MemoryApi.Read32(faddr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(faddr, 6, false);
                ctx.R13 = fsp + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(restore_pc, (restore_pc & 1) != 0);
                // A restored LR that differs from the entry return address is dispatched. The two
                // label addresses continue here, any other address from 0x0208736E to 0x020873CB
                // throws, and everything else goes through IndirectJump and then TailJump.
                if ((restore_pc & ~1u) != savedReturn) {
                    switch (restore_pc & ~1u) {
                        case 0x020873B4:
                            goto l_020873B4;
                        case 0x020873BA:
                            goto l_020873BA;
                        default:
                            // The unsigned subtraction makes a single range test, because
                            // addresses below 0x0208736E wrap to large values and fail it.
                            if ((restore_pc & ~1u) - 0x0208736Eu < 94) {
                                throw Recomp.JumpError("FUN_0208736C", 0x020873B2, restore_pc);
                            }

                            uint ctx_r14 = ctx.R14;
                            Recomp.IndirectJump(ctx, restore_pc);
                            // TailJump gets LR as it stood before the indirect jump, along with
                            // the entry return address.
                            Recomp.TailJump(ctx, ctx_r14, savedReturn);
                            break;
                    }
                }
                // Bit 5 of CPSR is taken from bit 0 of the return address, and the other bits are
                // kept.
                ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20u) | (((restore_pc & 1u) << 5) & 0x20u)), 0xFF);
                return;
            }
        l_020873B4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020873A0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020873C8u);
            ctx.R0 = 0x0219F804u;
            {
                uint p = ctx.R7;
                uint q = 6;
                uint r = p - q;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = (uint)p >= (uint)q;
                ctx.V = (int)(((p ^ q) & (p ^ r)) >> 31) != 0;
                ctx.R1 = r;
            }
            // Writes R7 − 6 into the slot at index − 4; for example, index 5 writes at 0x0219F805.
            MemoryApi.Write8(ctx.R0 + ctx.R4, (byte)ctx.R1);
        l_020873BA:
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020873A0u, 1, true);
                uint addr2 = ctx.R13;
                uint faddr = addr2;
                ctx.R3 = MemoryApi.Read32(faddr);
                ctx.R4 = MemoryApi.Read32(faddr + 4);
                ctx.R5 = MemoryApi.Read32(faddr + 8);
                ctx.R6 = MemoryApi.Read32(faddr + 12);
                ctx.R7 = MemoryApi.Read32(faddr + 16);
                uint restore_pc = MemoryApi.Read32(faddr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(faddr, 6, false);
                ctx.R13 = addr2 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(restore_pc, (restore_pc & 1) != 0);
                if ((restore_pc & ~1u) != savedReturn) {
                    switch (restore_pc & ~1u) {
                        case 0x020873B4: goto l_020873B4;
                        case 0x020873BA: continue;
                        default:
                            if ((restore_pc & ~1u) - 0x0208736Eu < 94) {
                                throw Recomp.JumpError("FUN_0208736C", 0x020873BA, restore_pc);
                            }

                            uint ctx_r14 = ctx.R14;
                            Recomp.IndirectJump(ctx, restore_pc);
                            Recomp.TailJump(ctx, ctx_r14, savedReturn);
                            break;
                    }
                }
                // As on the other exit, the T bit follows bit 0 of the restored LR before the
                // routine returns.
                ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20u) | (((restore_pc & 1u) << 5) & 0x20u)), 0xFF);
                return;
            } while (true);
        }
    }
}
