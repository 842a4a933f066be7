/*
 * Two ARM Thumb routines run step by step on the shared register context, adding each
 * instruction's timing to the scheduler's cycle counter and handling due events at block starts.
 * FUN_020248B4 walks three linked lists whose heads sit in a table of 16-byte entries. It writes
 * each node pointer into consecutive words of the buffer passed in R0, stores that slot's address
 * into the node at offset 0x10, and returns the node count. FUN_0202489C calls FUN_02024848 with
 * the pointer in R0, then zeroes that pointer's offset-0x10 field and the word it points to. Both
 * save registers on the emulated stack, can restart at listed resume addresses, and return by
 * comparing the popped address with the caller's return address.
 */
using System;
using System.Runtime.CompilerServices;

using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs 
{ 
    public static partial class Original 
    {
        /// <summary>
        /// Expects a pointer in R0; the pointer is kept in R4 across the call so the +0x10 field
        /// can still be read afterwards.
        /// </summary>
        public static void FUN_0202489C(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(33704092u);
            // Caller's return address with the Thumb bit cleared, so the final pop can be
            // recognised as a plain return by comparing addresses only.
            uint r14x = ctx.R14 & ~1u;
            // A pending resume restarts execution at the instruction after the call or at the
            // closing pop, skipping the prologue so the stack is not pushed twice.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33704100u)) {
                    goto label_0202489C_02024898_03;
                } else if (LibRecomp.ARM9.Recomp.TakePendingResume(33704112u)) {
                    goto label_0202489C_02024898_15;
                }
            } else {}

            label_0202489C:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33704064u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33704096u, 2, true); // 3:3
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33704092u);
            // Events are serviced only once the accumulated cycles reach the scheduler's next
            // event time.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33704092u);
            } else {}

            uint r13x = ctx.R13;
            uint addr_02024898 = r13x - 8;
            NTRModern.ARM9.Memory.Write32(addr_02024898, ctx.R4);
            NTRModern.ARM9.Memory.Write32(addr_02024898 + 4u, ctx.R14); // store {r4, lr}
            // A multi-word store is cheaper than separate stores, so the sequential saving is
            // taken back off the cycle count.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_02024898, 2, true);
            ctx.R13 = r13x - 8;
            { // adds r4, r0, #0
                uint src = ctx.R0;
                uint imm = 0u;
                uint res = src + imm;
                ctx.N = ((int)(res) < 0);
                ctx.Z = (res == 0);
                // Adding zero can never carry, so C and V always end up false here; only N and Z
                // depend on R0.
                ctx.C = (res < src);
                ctx.V = ((int)(((src ^ res) & (imm ^ res))) < 0);
                ctx.R4 = res;
            } // 3:1
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33704008u, true);
            // Odd return address: the low bit marks Thumb state, and clearing it gives 33704100,
            // the resume point registered just below.
            ctx.R14 = 33704101u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33704100u);
            Funcs.FUN_02024848(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee is unwinding and this frame is not the resume target, the frame
            // returns at once without running the rest of its body.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33704100u)) {
                return;
            } else {}

            label_0202489C_02024898_03:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33704096u, 3, true); // 3:1
            // A zero field skips the clearing and goes straight to the epilogue.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x10); // ldr r1, [r4, #0x10]
            { // cmp r1, #0
                uint lhs = ctx.R1;
                uint rhs = 0u;
                uint res = lhs - rhs;
                ctx.N = ((int)(res) < 0);
                ctx.Z = (res == 0);
                ctx.C = (lhs >= rhs);
                ctx.V = ((int)(((lhs ^ rhs) & (lhs ^ res))) < 0);
            }
            if (ctx.Z) { // beq/cmpbeq/jmpbeq
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33704112u, true);
                goto label_0202489C_02024898_15;
            } else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33704096u, 3, true); // 3:2
                { // movs r0, #0
                    uint imm = 0u;
                    uint res = imm;
                    ctx.N = ((int)(res) < 0);
                    ctx.Z = (res == 0);
                    ctx.R0 = res;
                } // 3:1
                // R1 holds the non-zero field value, so the zero is written through it before the
                // field itself is cleared.
                NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0); // str r0, [r1]
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 0x10, ctx.R0); // str r0, [r4, #0x10]
            }
            label_0202489C_02024898_15:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33704096u, 1, true); // 6:3
            uint addr_020248B0 = ctx.R13;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_020248B0);
            uint target = NTRModern.ARM9.Memory.Read32(addr_020248B0 + 4u); // pop {r4, r15}
            // Same saving rule as the push, applied to the two-word load.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_020248B0, 2, false);
            ctx.R13 = addr_020248B0 + 8u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0);
            uint j = target & ~1u;
            // Resolves the popped target: the caller's address ends normally, the pop's own
            // address re-enters the epilogue, and any other address inside this routine is an
            // error.
            while (true) {
                if (j == r14x) {
                    goto end;
                } else if (j == 33704112u) {
                    goto label_0202489C_02024898_15;
                } else if (j - 33704094u < 20u) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202489C", 33704112u, target);
                } else {
                    break;
                }
            }
            uint rt = ctx.R14;
            // Any other target is run as an indirect jump, and TailJump then uses the saved R14
            // and the entry return address.
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
            LibRecomp.ARM9.Recomp.TailJump(ctx, rt, r14x);
            // Copies bit 0 of the return target into the CPSR Thumb bit (bit 5), so the caller
            // continues in the state the address encodes.
            end:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((target) & 1u) << 5), 0xFF); // @store.flag {THUMB, return address}
        }

        /// <summary>
        /// Expects R0 to point at an output buffer with room for one word per node; R0 is left just
        /// past the last slot written, and the count is returned in R0.
        /// </summary>
        public static void FUN_020248B4(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(33704116u);
            uint r14x = ctx.R14 & ~1u;
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33704124u)) {
                    goto label_020248B4_020248B0_03;
                } else if (LibRecomp.ARM9.Recomp.TakePendingResume(33704132u)) {
                    goto label_020248B4_020248B0_12;
                } else if (LibRecomp.ARM9.Recomp.TakePendingResume(33704144u)) {
                    goto label_020248B4_020248B0_17;
                }
            } else {}

            label_020248B4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33704096u, 4, true); // 3:24
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33704116u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33704116u);
            } else {}

            uint r13x = ctx.R13;
            uint addr_020248B0 = r13x - 16;
            NTRModern.ARM9.Memory.Write32(addr_020248B0, ctx.R3);
            NTRModern.ARM9.Memory.Write32(addr_020248B0 + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(addr_020248B0 + 8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(addr_020248B0 + 12u, ctx.R14); // store {r3-r5, lr}
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_020248B0, 4, true);
            ctx.R13 = r13x - 16;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33704160u); // ldr r2, [pc, #0x168] (36:2))
            // Base of the list table loaded from the literal pool; R3 counts nodes and R4 indexes
            // the three table entries.
            ctx.R2 = 34740396u;
            ctx.R3 = 0u; // movs r3, #0
            ctx.R4 = 0u; // movs r4, #0
            label_020248B4_020248B0_03:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33704096u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33704128u, 2, true); // 3:2
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33704124u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33704124u);
            } else {}

            // Entry address is base plus index times 16; for example, R4 = 2 gives R2 + 32, so the
            // list head is read from R2 + 36.
            ctx.R1 = ctx.R4 << 4; // lsls r1, r4, #4
            ctx.R1 = ctx.R2 + ctx.R1; // adds r1, r2, r1
            // The head is tested at the loop condition first, so an empty list adds nothing.
            ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 0x4); // ldr r5, [r1, #0x4]
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33704144u, true);
            goto label_020248B4_020248B0_17;
            label_020248B4_020248B0_12:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33704128u, 6, true); // 3:10
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33704132u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33704132u);
            } else {}

            ctx.R1 = ctx.R3 + 1u; // adds r1, r3, #1
            // Back-reference from the node to the buffer slot that holds it; FUN_0202489C reads
            // and clears this same offset.
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 0x10, ctx.R0); // str r0, [r5, #0x10]
            uint addr_02024918 = ctx.R0;
            NTRModern.ARM9.Memory.Write32(addr_02024918, ctx.R5); // str r5, [r0]
            ctx.R0 = addr_02024918 + 4u; // adds r0, r0, #4
            // Shifting left and then right by 16 keeps the count to 16 bits: 0xFFFF + 1 becomes
            // 0x10000, which wraps to 0.
            ctx.R1 = ctx.R1 << 16; // lsls r1, r1, #16
            // Offset 0xC holds the next node; zero ends this list.
            ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0xC); // ldr r5, [r5, #0xC]
            ctx.R3 = ctx.R1 >> 16; // lsrs r3, r1, #16
            label_020248B4_020248B0_17:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33704128u, 2, true); // 3:0
            // Only Z is computed because the branch below reads nothing else.
            ctx.Z = (ctx.R5 == 0u); // cmp r5, #0
            if (!ctx.Z) { // bne/cmpbne/jmpbne
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33704132u, true);
                goto label_020248B4_020248B0_12;
            } else {}
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33704128u, 3, true); // 3:31
            // R4 steps through entries 0, 1 and 2; the signed less-than test leaves the loop once
            // R4 reaches 3.
            ctx.R4 = ctx.R4 + 1u; // adds r4, r4, #1
            { // cmp r4, #0x3
                uint lhs = ctx.R4;
                uint rhs = 3u;
                uint res = lhs - rhs;
                ctx.N = ((int)(res) < 0);
                // N and V are the only flags blt reads, so C and Z stay unchanged.
                ctx.V = ((int)(((lhs ^ rhs) & (lhs ^ res))) < 0);
            }
            if (ctx.N != ctx.V) { // blt
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33704124u, true);
                goto label_020248B4_020248B0_03;
            } else {}
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33704128u, 2, true); // 3:18
            { // adds r0, r3, #0
                // The 16-bit node count becomes the return value in R0.
                uint src = ctx.R3;
                uint imm = 0u;
                uint res = src + imm;
                ctx.N = ((int)(res) < 0);
                ctx.Z = (res == 0);
                ctx.C = (res < src);
                ctx.V = ((int)(((src ^ res) & (imm ^ res))) < 0);
                ctx.R0 = res;
            }
            uint addr_02024984 = ctx.R13;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(addr_02024984);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_02024984 + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(addr_02024984 + 8u);
            uint target = NTRModern.ARM9.Memory.Read32(addr_02024984 + 12u); // pop {r3-r5, r15}
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_02024984, 4, false);
            ctx.R13 = addr_02024984 + 16u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0);
            uint j = target & ~1u;
            while (true) {
                if (j == r14x) {
                    goto end;
                } else if (j == 33704124u) {
                    goto label_020248B4_020248B0_03;
                } else if (j == 33704132u) {
                    goto label_020248B4_020248B0_12;
                } else if (j == 33704144u) {
                    goto label_020248B4_020248B0_17;
                } else if (j - 33704118u < 46u) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020248B4", 33704156u, target);
                } else {
                    break;
                }
            }
            uint rt = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
            LibRecomp.ARM9.Recomp.TailJump(ctx, rt, r14x);
            end:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((target) & 1u) << 5), 0xFF); // @store.flag {THUMB, return address}
        }
    }
}
