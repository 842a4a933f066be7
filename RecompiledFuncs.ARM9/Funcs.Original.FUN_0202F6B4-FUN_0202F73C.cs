/*
 * Five Thumb routines run on the emulated ARM9 register context; each charges fetch and branch
 * cycles to Scheduler.Cycles and services events once NextEvent is reached. Three of them walk a
 * list whose unsigned count is the word at R0 and whose 420-byte records start at R0+4. The first
 * goes from the last record to the first, calls the function pointer stored in the first word of
 * the object each record's first word points to, and then hands the list base to FUN_02026CE8. The
 * second passes each record in order to FUN_0202FC4C, and the third passes each record with the
 * caller's R1 to FUN_0202FC64. Another routine chains FUN_0201EA2C, given the word at offset 0x14
 * of its R0 object, into FUN_0202E8F0, and the last only returns. Each masks the return address
 * from R14 at entry and compares it at return; the four with internal labels can re-enter at a
 * checkpoint when a resume is pending.
 */
using System;
using LibRecomp;
using LibMemory = NTRModern.ARM9.Memory;
using Loads = LibRecomp.ARM9.Loads;
using Recomp = LibRecomp.ARM9.Recomp;
using Scheduler = NTRModern.ARM9.Scheduler;
using CPUTiming = LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0x0202F6B4..0x0202F6E0
        public static void FUN_0202F6B4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202F6B4u);
            // Bit 0 of R14 marks a Thumb caller and is cleared so the popped pc can be compared as
            // a plain address at the end; e.g. 0x02001235 becomes 0x02001234.
            uint return_addr_ = ctx.R14 & ~1u;
            // A pending resume re-enters at one of four checkpoints instead of starting over; the
            // push below is then skipped, so the closing POP relies on the frame left by the
            // earlier pass.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202F6C2u)) goto L_0202F6C2;
                if (Recomp.TakePendingResume(0x0202F6D0u)) goto L_0202F6D0;
                if (Recomp.TakePendingResume(0x0202F6D2u)) goto L_0202F6D2;
                if (Recomp.TakePendingResume(0x0202F6DEu)) goto L_0202F6DE;
            }
            // The seven entry instructions from 0x0202F6B4 to 0x0202F6C0 span two 32-byte-aligned
            // bases, so six are charged under 0x0202F6A0 and the branch at 0x0202F6C0 under the
            // next base.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F6A0u, 6, true) + CPUTiming.FetchCycles(0x0202F6C0u, 1, true);
            Recomp.NoteBlock(ctx, 0x0202F6B4u);
            // Events that are due run before any guest register or memory changes in this block.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202F6B4u);
            // PUSH {r3,r4,r5,r6,r7,lr}
            {
                uint sp_save=ctx.R13;
                // Six words go below the old stack pointer, lowest register at the lowest address
                // and R14 at sp-4; R13 is lowered only after every store, as a full-descending
                // PUSH leaves it.
                uint ea_=sp_save-24u;
                LibMemory.Write32(ea_, ctx.R3);
                LibMemory.Write32(ea_+4u, ctx.R4);
                LibMemory.Write32(ea_+8u, ctx.R5);
                LibMemory.Write32(ea_+12u, ctx.R6);
                LibMemory.Write32(ea_+16u, ctx.R7);
                LibMemory.Write32(ea_+20u, ctx.R14);
                // The saving from storing six words as one sequential burst is taken back off the
                // running cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_save-24u, 6, true);
                ctx.R13=sp_save-24u;
            }
            // MOV r5, r0
            ctx.R5 = ctx.R0;
            // MOV r7, #0x69
            ctx.R7 = 0x69u;
            // MOV r4, #1
            ctx.R4 = 1u;
            // ADD r6, r5, #4
            ctx.R6 = (uint)(((ulong)((ctx.R5))+((ulong)(0x4u)))&0xFFFFFFFFul);
            // LSL r7, r7, #2
            ctx.R7 = (uint)(((ulong)((ctx.R7))<<((int)(0x2u))));
            // B 0x0202F6D2
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0202F6D2u, true);
            // R7 is now 0x69 << 2 = 420, the record stride, and R4 starts at 1. Entering at the
            // test means a count of 0 skips the body entirely.
            goto L_0202F6D2;
            // Loop body: with count n in R0 and counter i in R4 (1..n), the record index is n - i,
            // so records go last to first; e.g. n = 3 gives indices 2, 1, 0 at offsets 840, 420
            // and 0 from R6.
            L_0202F6C2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F6C0u, 7, true);
            Recomp.NoteBlock(ctx, 0x0202F6C2u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202F6C2u);
            // SUB r0, r0, r4
            ctx.R0 = ctx.R0 - ctx.R4;
            // MOV r1, r0
            ctx.R1 = (uint)(ctx.R0);
            // MUL r1, r7, r1
            ctx.R1 = (uint)(((ulong)((ctx.R7))*((ulong)((ctx.R1))))&0xFFFFFFFFul);
            // ADD r0, r6, r1
            uint _lhs = (ctx.R6);
            uint _rhs = (ctx.R1);
            uint _r = (uint)((((ulong)(_lhs))+((ulong)(_rhs)))&0xFFFFFFFFul);
            // N copies bit 31 of the sum and Z is set only for a zero sum.
            ctx.N = (((_r & 0x80000000u) != 0));
            ctx.Z = (((_r) == 0));
            // Carry is set when the wrapped 32-bit sum is smaller than the first operand; V is set
            // when both operands share a sign the result lacks. E.g. 0x7FFFFFFF + 1 gives
            // 0x80000000 with N = 1, C = 0, V = 1.
            ctx.C = ((_r < _lhs));
            ctx.V = (((~(_lhs ^ _rhs) & (_lhs ^ _r)) & 0x80000000u) != 0);
            ctx.R0=_r;
            // LDR r1, [r0, #0]
            ctx.R1 = Loads.Word(ctx.R0);
            // LDR r1, [r1, #0]
            ctx.R1 = Loads.Word(ctx.R1);
            // BLX r1
            {
                // The target is the word loaded from the object whose address is the record's
                // first word; bit 0 of that pointer picks Thumb or ARM timing for the jump.
                uint target = (uint)(ctx.R1);
                // The return address 0x0202F6D0 carries bit 0 so the callee returns in Thumb
                // state.
                ctx.R14 = 0x0202F6D1u;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(target, (target & 1u) != 0);
                ctx.R14 = 0x0202F6D1u;
                // LookupFunc turns the runtime pointer into a recompiled routine; R0 still holds
                // the record address as the callee's first argument.
                Recomp.LookupFunc(target)(ctx);
                // During an unwind this frame continues at 0x0202F6D0 only if TryResumeAt accepts
                // that address; otherwise it returns at once and the unwind carries on to its
                // caller.
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x0202F6D0u)) return; }
            }
            // Resume point after the indirect call; the counter then advances to the next,
            // lower-indexed record.
            L_0202F6D0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F6C0u, 1, true);
            // ADD r4, r4, #1
            ctx.R4 = ctx.R4 + 1u;
            // Loop head: the count is reloaded from [R5] on every pass, so a callee that changes
            // it moves both the bound and the next record index.
            L_0202F6D2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F6C0u, 3, true);
            // LDR r0, [r5, #0]
            ctx.R0 = Loads.Word(ctx.R5);
            // CMP r4, r0
            _lhs = (ctx.R4);
            _rhs = (ctx.R0);
            // Only Z and C are computed here, the two flags the BLS below reads.
            ctx.Z = unchecked(_lhs == _rhs);
            ctx.C = (_lhs >= _rhs);
            // BLS 0x0202F6C2
            if (!ctx.C || (ctx.Z))
            {
                // BLS loops while R4 <= count unsigned: C clear means R4 < count, Z set means
                // equal. E.g. R4 = 4 and count = 3 set C and clear Z, so the loop ends.
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0202F6C2u, true);
                goto L_0202F6C2;
            }
            // Exit block: charges the ADD and the two halfwords of the Thumb BL that follow.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F6C0u, 3, true);
            // ADD r0, r5, #0
            _lhs = (ctx.R5);
            _rhs = (0x0u);
            _r = (uint)((((ulong)(_lhs))+((ulong)(_rhs)))&0xFFFFFFFFul);
            ctx.N = (((_r & 0x80000000u) != 0));
            ctx.Z = (((_r) == 0));
            // Adding zero copies R5 unchanged, so C and V always come out clear here; only N and Z
            // reflect the list base.
            ctx.C = ((_r < _lhs));
            ctx.V = (((~(_lhs ^ _rhs) & (_lhs ^ _r)) & 0x80000000u) != 0);
            ctx.R0=_r;
            // BL FUN_02026ce8
            {
                // After every record has been visited, FUN_02026CE8 receives the list base in R0.
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02026CE8u, true);
                ctx.R14 = 0x0202F6DFu;
                // The resume address 0x0202F6DE is pushed for the length of the call and popped
                // before the unwind check.
                Recomp.PushActiveCall(0x0202F6DEu);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x0202F6DEu)) return; }
            }
            // Epilogue: one extra cycle is charged along with the POP's fetch.
            L_0202F6DE:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0202F6C0u, 1, true);
            // POP {r3,r4,r5,r6,r7}
            uint loaded_pc;
            {
                uint sp_save=ctx.R13;
                uint ea_=sp_save;
                ctx.R3 = LibMemory.Read32(ea_);
                ctx.R4 = LibMemory.Read32(ea_+4u);
                ctx.R5 = LibMemory.Read32(ea_+8u);
                ctx.R6 = LibMemory.Read32(ea_+12u);
                ctx.R7 = LibMemory.Read32(ea_+16u);
                // The six words written by the prologue are read back in the same order; the sixth
                // becomes the return target rather than R14, and R13 rises by 24 to release the
                // frame.
                loaded_pc = LibMemory.Read32(ea_+20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_save, 6, false);
                ctx.R13=sp_save+24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(loaded_pc, (loaded_pc & 1u) != 0);
                // POP {pc}
                if ((loaded_pc & ~1u) != return_addr_)
                {
                    // A popped address other than the entry return address is either one of this
                    // routine's checkpoints, reached by goto, or an address outside it.
                    switch (loaded_pc & ~1u)
                    {
                        case 0x0202F6C2u:
                            goto L_0202F6C2;
                        case 0x0202F6D0u:
                            goto L_0202F6D0;
                        case 0x0202F6D2u:
                            goto L_0202F6D2;
                        default:
                            // POP {pc} missed checkpoint inside 0x0202F6B4
                            if ((loaded_pc & ~1u) - 0x0202F6B6u < 42) throw Recomp.JumpError("FUN_0202F6B4", 0x0202F6DEu, loaded_pc);
                            // R14 is read before IndirectJump runs and is handed to TailJump
                            // together with the entry return address.
                            uint return_addr___ = ctx.R14;
                            Recomp.IndirectJump(ctx, loaded_pc);
                            Recomp.TailJump(ctx, return_addr___, return_addr_);
                            break;
                    }
                }
            }
            // This sets CPSR bit 5 (Thumb) from bit 0 of the popped return address, so the caller
            // continues in the state its return address encodes.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((loaded_pc & 1u) << 5), 0xFF);
        }

        // 0x0202F6E0..0x0202F704
        public static void FUN_0202F6E0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202F6E0u);
            uint return_addr_ = ctx.R14 & ~1u;
            // Three checkpoints: the loop body, the point after the call, and the loop head.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202F6EEu)) goto L_0202F6EE;
                if (Recomp.TakePendingResume(0x0202F6F8u)) goto L_0202F6F8;
                if (Recomp.TakePendingResume(0x0202F6FAu)) goto L_0202F6FA;
            }
            // All seven entry instructions fall under base 0x0202F6E0, so one call charges them.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F6E0u, 7, true);
            Recomp.NoteBlock(ctx, 0x0202F6E0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202F6E0u);
            // PUSH {r3,r4,r5,r6,r7,lr}
            {
                uint sp_save=ctx.R13;
                uint ea_=sp_save-24u;
                LibMemory.Write32(ea_, ctx.R3);
                LibMemory.Write32(ea_+4u, ctx.R4);
                LibMemory.Write32(ea_+8u, ctx.R5);
                LibMemory.Write32(ea_+12u, ctx.R6);
                LibMemory.Write32(ea_+16u, ctx.R7);
                LibMemory.Write32(ea_+20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_save-24u, 6, true);
                ctx.R13=sp_save-24u;
            }
            // MOV r5, r0
            ctx.R5 = ctx.R0;
            // MOV r7, #0x69
            ctx.R7 = 0x69u;
            // EOR r4, r4, r4
            ctx.R4 = 0u;
            // ADD r6, r5, #4
            ctx.R6 = (uint)(((ulong)((ctx.R5))+((ulong)(0x4u)))&0xFFFFFFFFul);
            // LSL r7, r7, #2
            ctx.R7 = (uint)(((ulong)((ctx.R7))<<((int)(0x2u))));
            // B 0x0202F6FA
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0202F6FAu, true);
            // R4 starts at 0 from the EOR and the loop is entered at its test, so a count of 0
            // skips the body.
            goto L_0202F6FA;
            // Loop body: R0 = R6 + R4 * 420 addresses record R4, so records go first to last; e.g.
            // R4 = 2 gives base + 4 + 840.
            L_0202F6EE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F6E0u, 5, true);
            Recomp.NoteBlock(ctx, 0x0202F6EEu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202F6EEu);
            // MOV r0, r4
            ctx.R0 = (uint)(ctx.R4);
            // MUL r0, r7, r0
            ctx.R0 = (uint)(((ulong)((ctx.R7))*((ulong)((ctx.R0))))&0xFFFFFFFFul);
            // ADD r0, r6, r0
            uint _lhs = (ctx.R6);
            uint _rhs = (ctx.R0);
            uint _r = (uint)((((ulong)(_lhs))+((ulong)(_rhs)))&0xFFFFFFFFul);
            ctx.N = (((_r & 0x80000000u) != 0));
            ctx.Z = (((_r) == 0));
            // Carry and overflow follow the same unsigned-wrap and sign rules as every
            // flag-setting ADD in this file.
            ctx.C = ((_r < _lhs));
            ctx.V = (((~(_lhs ^ _rhs) & (_lhs ^ _r)) & 0x80000000u) != 0);
            ctx.R0=_r;
            // BL FUN_0202fc4c
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0202FC4Cu, true);
                ctx.R14 = 0x0202F6F9u;
                Recomp.PushActiveCall(0x0202F6F8u);
                // FUN_0202FC4C gets the record address in R0; the loop relies on R4 to R7 holding
                // its counter, base and stride when the call returns.
                Funcs.FUN_0202FC4C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x0202F6F8u)) return; }
            }
            L_0202F6F8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F6E0u, 1, true);
            // ADD r4, r4, #1
            ctx.R4 = ctx.R4 + 1u;
            // Loop head: the count at [R5] is reloaded on each pass.
            L_0202F6FA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F6E0u, 3, true);
            // LDR r0, [r5, #0]
            ctx.R0 = Loads.Word(ctx.R5);
            // CMP r4, r0
            _lhs = (ctx.R4);
            _rhs = (ctx.R0);
            // This CMP sets all four flags; C is set when R4 >= count with no borrow.
            _r = (uint)((((ulong)(_lhs))-((ulong)(_rhs)))&0xFFFFFFFFul);
            ctx.N = (((_r & 0x80000000u) != 0));
            ctx.Z = (((_r) == 0));
            ctx.C = ((_lhs >= _rhs));
            ctx.V = ((((_lhs ^ _rhs) & (_lhs ^ _r)) & 0x80000000u) != 0);
            // BLO 0x0202F6EE
            if (!ctx.C)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0202F6EEu, true);
                goto L_0202F6EE;
            }
            // Exit goes straight to the epilogue; the POP at 0x0202F700 is charged under that base
            // with one extra cycle.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0202F700u, 1, true);
            // POP {r3,r4,r5,r6,r7}
            uint loaded_pc;
            {
                uint sp_save=ctx.R13;
                uint ea_=sp_save;
                ctx.R3 = LibMemory.Read32(ea_);
                ctx.R4 = LibMemory.Read32(ea_+4u);
                ctx.R5 = LibMemory.Read32(ea_+8u);
                ctx.R6 = LibMemory.Read32(ea_+12u);
                ctx.R7 = LibMemory.Read32(ea_+16u);
                // The sixth saved word is the return target, and R13 rises by 24 to drop the
                // frame.
                loaded_pc = LibMemory.Read32(ea_+20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_save, 6, false);
                ctx.R13=sp_save+24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(loaded_pc, (loaded_pc & 1u) != 0);
                // POP {pc}
                if ((loaded_pc & ~1u) != return_addr_)
                {
                    switch (loaded_pc & ~1u)
                    {
                        case 0x0202F6EEu:
                            goto L_0202F6EE;
                        case 0x0202F6FAu:
                            goto L_0202F6FA;
                        default:
                            // POP {pc} missed checkpoint inside 0x0202F6E0
                            if ((loaded_pc & ~1u) - 0x0202F6E2u < 32) throw Recomp.JumpError("FUN_0202F6E0", 0x0202F700u, loaded_pc);
                            uint return_addr___ = ctx.R14;
                            Recomp.IndirectJump(ctx, loaded_pc);
                            Recomp.TailJump(ctx, return_addr___, return_addr_);
                            break;
                    }
                }
            }
            // The Thumb bit comes from bit 0 of the popped return address, as in the routine
            // above.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((loaded_pc & 1u) << 5), 0xFF);
        }

        // 0x0202F704..0x0202F728
        public static void FUN_0202F704(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202F704u);
            uint return_addr_ = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // Three checkpoints: the loop body, the point after the call, and the loop head.
                if (Recomp.TakePendingResume(0x0202F710u)) goto L_0202F710;
                if (Recomp.TakePendingResume(0x0202F71Eu)) goto L_0202F71E;
                if (Recomp.TakePendingResume(0x0202F720u)) goto L_0202F720;
            }
            // The six entry instructions from 0x0202F704 to 0x0202F70E fall under base 0x0202F700.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F700u, 6, true);
            Recomp.NoteBlock(ctx, 0x0202F704u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202F704u);
            // PUSH {r3,r4,r5,r6,r7,lr}
            {
                uint sp_save=ctx.R13;
                uint ea_=sp_save-24u;
                LibMemory.Write32(ea_, ctx.R3);
                LibMemory.Write32(ea_+4u, ctx.R4);
                LibMemory.Write32(ea_+8u, ctx.R5);
                LibMemory.Write32(ea_+12u, ctx.R6);
                LibMemory.Write32(ea_+16u, ctx.R7);
                LibMemory.Write32(ea_+20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_save-24u, 6, true);
                ctx.R13=sp_save-24u;
            }
            // MOV r5, r0
            ctx.R5 = ctx.R0;
            // MOV r7, r1
            ctx.R7 = ctx.R1;
            // EOR r4, r4, r4
            ctx.R4 = 0u;
            // ADD r6, r5, #4
            ctx.R6 = (uint)(((ulong)((ctx.R5))+((ulong)(0x4u)))&0xFFFFFFFFul);
            // B 0x0202F720
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0202F720u, true);
            // R7 keeps the caller's second argument for every call; entering at the test lets a
            // count of 0 skip the body.
            goto L_0202F720;
            // The stride 0x69 << 2 = 420 is rebuilt each pass because R0 is reused; e.g. R4 = 1
            // gives R0 = R6 + 420.
            L_0202F710:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F700u, 7, true);
            Recomp.NoteBlock(ctx, 0x0202F710u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202F710u);
            // MOV r0, #0x69
            ctx.R0 = 0x69u;
            // LSL r0, r0, #2
            ctx.R0 = (uint)(((ulong)((ctx.R0))<<((int)(0x2u))));
            // MUL r0, r4, r0
            ctx.R0 = (uint)(((ulong)((ctx.R4))*((ulong)((ctx.R0))))&0xFFFFFFFFul);
            // ADD r0, r6, r0
            ctx.R0 = ctx.R6 + ctx.R0;
            // ADD r1, r7, #0
            uint _lhs = (ctx.R7);
            // R1 is refilled from R7 before every call, so the callee always sees the original
            // second argument whatever it left in R1; adding zero leaves C and V clear.
            uint _rhs = (0x0u);
            uint _r = (uint)((((ulong)(_lhs))+((ulong)(_rhs)))&0xFFFFFFFFul);
            ctx.N = (((_r & 0x80000000u) != 0));
            ctx.Z = (((_r) == 0));
            ctx.C = ((_r < _lhs));
            ctx.V = (((~(_lhs ^ _rhs) & (_lhs ^ _r)) & 0x80000000u) != 0);
            ctx.R1=_r;
            // BL FUN_0202fc64
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0202FC64u, true);
                ctx.R14 = 0x0202F71Fu;
                Recomp.PushActiveCall(0x0202F71Eu);
                // FUN_0202FC64 receives the record address in R0 and the second argument in R1.
                Funcs.FUN_0202FC64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x0202F71Eu)) return; }
            }
            L_0202F71E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F700u, 1, true);
            // ADD r4, r4, #1
            ctx.R4 = ctx.R4 + 1u;
            // LDR, CMP and BLO at 0x0202F720 to 0x0202F724 are charged under base 0x0202F720.
            L_0202F720:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F720u, 3, true);
            // LDR r0, [r5, #0]
            ctx.R0 = Loads.Word(ctx.R5);
            // CMP r4, r0
            _lhs = (ctx.R4);
            _rhs = (ctx.R0);
            _r = (uint)((((ulong)(_lhs))-((ulong)(_rhs)))&0xFFFFFFFFul);
            ctx.N = (((_r & 0x80000000u) != 0));
            ctx.Z = (((_r) == 0));
            // C is set when R4 >= count, which ends the BLO loop; e.g. R4 = 0 with count 0 sets C
            // at once.
            ctx.C = ((_lhs >= _rhs));
            ctx.V = ((((_lhs ^ _rhs) & (_lhs ^ _r)) & 0x80000000u) != 0);
            // BLO 0x0202F710
            if (!ctx.C)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0202F710u, true);
                goto L_0202F710;
            }
            // Exit block: one extra cycle plus the fetch of the POP at 0x0202F726.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0202F720u, 1, true);
            // POP {r3,r4,r5,r6,r7}
            uint loaded_pc;
            {
                uint sp_save=ctx.R13;
                uint ea_=sp_save;
                ctx.R3 = LibMemory.Read32(ea_);
                ctx.R4 = LibMemory.Read32(ea_+4u);
                ctx.R5 = LibMemory.Read32(ea_+8u);
                ctx.R6 = LibMemory.Read32(ea_+12u);
                ctx.R7 = LibMemory.Read32(ea_+16u);
                // The sixth saved word is the return target; R13 rises by 24.
                loaded_pc = LibMemory.Read32(ea_+20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_save, 6, false);
                ctx.R13=sp_save+24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(loaded_pc, (loaded_pc & 1u) != 0);
                // POP {pc}
                if ((loaded_pc & ~1u) != return_addr_)
                {
                    switch (loaded_pc & ~1u)
                    {
                        case 0x0202F710u:
                            goto L_0202F710;
                        case 0x0202F720u:
                            goto L_0202F720;
                        default:
                            // POP {pc} missed checkpoint inside 0x0202F704
                            if ((loaded_pc & ~1u) - 0x0202F706u < 34) throw Recomp.JumpError("FUN_0202F704", 0x0202F726u, loaded_pc);
                            uint return_addr___ = ctx.R14;
                            Recomp.IndirectJump(ctx, loaded_pc);
                            Recomp.TailJump(ctx, return_addr___, return_addr_);
                            break;
                    }
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((loaded_pc & 1u) << 5), 0xFF);
        }

        // 0x0202F728..0x0202F73C
        public static void FUN_0202F728(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202F728u);
            uint return_addr_ = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // Two checkpoints, one after each call.
                if (Recomp.TakePendingResume(0x0202F732u)) goto L_0202F732;
                if (Recomp.TakePendingResume(0x0202F738u)) goto L_0202F738;
            }
            // Five instruction halfwords, PUSH, LDR, ADD and the two-halfword BL, are charged
            // under base 0x0202F720.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F720u, 5, true);
            Recomp.NoteBlock(ctx, 0x0202F728u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202F728u);
            // PUSH {r4,lr}
            {
                // Only R4 and R14 are saved, an 8-byte frame, since R4 is the one register this
                // routine keeps across its calls.
                uint sp_save=ctx.R13;
                uint ea_=sp_save-8u;
                LibMemory.Write32(ea_, ctx.R4);
                LibMemory.Write32(ea_+4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_save-8u, 2, true);
                ctx.R13=sp_save-8u;
            }
            // LDR r0, [r0, #0x14]
            ctx.R0 = Loads.Word((uint)(((ulong)((ctx.R0))+((ulong)(0x14u)))&0xFFFFFFFFul));
            // ADD r4, r1, #0
            uint _lhs = (ctx.R1);
            uint _rhs = (0x0u);
            uint _r = (uint)((((ulong)(_lhs))+((ulong)(_rhs)))&0xFFFFFFFFul);
            ctx.N = (((_r & 0x80000000u) != 0));
            ctx.Z = (((_r) == 0));
            ctx.C = ((_r < _lhs));
            ctx.V = (((~(_lhs ^ _rhs) & (_lhs ^ _r)) & 0x80000000u) != 0);
            // R4 keeps the incoming R1 across the first call; R0 was already replaced by the word
            // at offset 0x14 of the object passed in.
            ctx.R4=_r;
            // BL FUN_0201ea2c
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0201EA2Cu, true);
                ctx.R14 = 0x0202F733u;
                Recomp.PushActiveCall(0x0202F732u);
                // FUN_0201EA2C receives that loaded word in R0, with R1 still the caller's second
                // argument.
                Funcs.FUN_0201EA2C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x0202F732u)) return; }
            }
            L_0202F732:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F720u, 3, true);
            // ADD r1, r4, #0
            _lhs = (ctx.R4);
            _rhs = (0x0u);
            _r = (uint)((((ulong)(_lhs))+((ulong)(_rhs)))&0xFFFFFFFFul);
            ctx.N = (((_r & 0x80000000u) != 0));
            ctx.Z = (((_r) == 0));
            ctx.C = ((_r < _lhs));
            ctx.V = (((~(_lhs ^ _rhs) & (_lhs ^ _r)) & 0x80000000u) != 0);
            // R1 is restored from R4 while R0 still holds what the first call returned, so
            // FUN_0202E8F0 gets that result and the original second argument.
            ctx.R1=_r;
            // BL FUN_0202e8f0
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0202E8F0u, true);
                ctx.R14 = 0x0202F739u;
                Recomp.PushActiveCall(0x0202F738u);
                Funcs.FUN_0202E8F0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x0202F738u)) return; }
            }
            L_0202F738:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0202F720u, 1, true);
            // POP {r4}
            uint loaded_pc;
            {
                uint sp_save=ctx.R13;
                uint ea_=sp_save;
                ctx.R4 = LibMemory.Read32(ea_);
                // The second saved word is the return target; R13 rises by 8 to drop the frame.
                loaded_pc = LibMemory.Read32(ea_+4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_save, 2, false);
                ctx.R13=sp_save+8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(loaded_pc, (loaded_pc & 1u) != 0);
                // POP {pc}
                if ((loaded_pc & ~1u) != return_addr_)
                {
                    // There are no internal loop targets, so the switch has only the default.
                    switch (loaded_pc & ~1u)
                    {
                        default:
                            // POP {pc} missed checkpoint inside 0x0202F728
                            if ((loaded_pc & ~1u) - 0x0202F72Au < 16) throw Recomp.JumpError("FUN_0202F728", 0x0202F738u, loaded_pc);
                            uint return_addr___ = ctx.R14;
                            Recomp.IndirectJump(ctx, loaded_pc);
                            Recomp.TailJump(ctx, return_addr___, return_addr_);
                            break;
                    }
                }
            }
            // The Thumb bit is set from bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((loaded_pc & 1u) << 5), 0xFF);
        }

        // 0x0202F73C
        public static void FUN_0202F73C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202F73Cu);
            uint return_addr_ = ctx.R14 & ~1u;
            // The single BX at 0x0202F73C is charged under base 0x0202F720.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F720u, 1, true);
            Recomp.NoteBlock(ctx, 0x0202F73Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202F73Cu);
            // BX lr
            {
                // The routine does nothing but return: R14 is the target, and its bit 0 selects
                // Thumb or ARM timing.
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                // The indirect path runs only when R14 no longer matches the address captured at
                // entry.
                if ((target & ~1u) != return_addr_)
                {
                    uint return_addr___ = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, return_addr___, return_addr_);
                }
            }
            // The Thumb bit is taken from bit 0 of R14, the same value the BX used.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
        }
    }
}
