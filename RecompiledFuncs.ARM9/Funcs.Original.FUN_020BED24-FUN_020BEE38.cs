using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

/// <summary>
/// Recompiled functions for the ARM9 region.
/// </summary>
public static partial class Funcs {

    public static partial class Original {

        /// <summary>
        /// Initialises the object whose address comes in R0, and returns the same address in R0.
        /// Besides its own fields it runs FUN_020290C0 on the embedded parts at +0x30 and +0x18,
        /// and FUN_0202B040 on the part at +0x50.
        /// </summary>
        public static void FUN_020BED24(RecompContext ctx) {
            Recomp.NoteEntry(0x020BED24u);
            // Bit 0 is masked off so the popped return value, also masked, still matches when the
            // link carries the Thumb bit.
            uint __return_address = ctx.R14 & ~1u;
            // Resume at internal call site based on saved address
            if (Recomp.HasPendingResume) {
                // Only the three call return points can be resumed. Jumping there skips the push,
                // so the frame saved by the interrupted run must still be on the stack for the
                // final pop.
                if (Recomp.TakePendingResume(0x020BED64u)) goto L_0x020BED64;
                if (Recomp.TakePendingResume(0x020BED6Cu)) goto L_0x020BED6C;
                if (Recomp.TakePendingResume(0x020BED74u)) goto L_0x020BED74;
            }
            // push {r3, r4, r5, lr}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BED20u, 14, true) + CPUTiming.FetchCycles(0x020BED40u, 16, true) + CPUTiming.FetchCycles(0x020BED60u, 2, true);
            Recomp.NoteBlock(ctx, 0x020BED24u);
            // Pending events are handled before the push, while R13 still has its entry value.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020BED24u);
            uint __push_sp = ctx.R13 - 16u;
            Memory.Write32(__push_sp, ctx.R3);
            Memory.Write32(__push_sp + 4u, ctx.R4);
            Memory.Write32(__push_sp + 8u, ctx.R5);
            Memory.Write32(__push_sp + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__push_sp, 4, true);
            ctx.R13 = __push_sp;
            // mov r5, r0
            ctx.R5 = (ctx.R0);
            // ldr r0, =0x020FFD88
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BEE2Cu);
            // Offset 0 holds this word only while the three calls run; it is replaced after them.
            // The halfword at +4 then has bits 0–3 cleared one at a time. +0x24 and +0x28 are
            // zeroed, +0x48 gets 1<<8 = 0x100, and +0x2C gets 0x100<<4 = 0x1000.
            ctx.R0 = 0x020FFD88u;
            // ldrh r1, [r5, #4]
            ctx.R1 = Loads.Halfword(ctx.R5 + 4u);
            // str r0, [r5]
            Memory.Write32(ctx.R5, ctx.R0);
            // mov r0, #1
            ctx.R0 = 1u;
            // bic r1, r0
            ctx.R1 = ctx.R1 & ~ctx.R0;
            // strh r1, [r5, #4]
            Memory.Write16(ctx.R5 + 4u, (ushort)(ctx.R1));
            // ldrh r1, [r5, #4]
            ctx.R1 = Loads.Halfword(ctx.R5 + 4u);
            // mov r0, #2
            ctx.R0 = 2u;
            // mov r4, #0
            ctx.R4 = 0u;
            // bic r1, r0
            ctx.R1 = ctx.R1 & ~ctx.R0;
            // strh r1, [r5, #4]
            Memory.Write16(ctx.R5 + 4u, (ushort)(ctx.R1));
            // ldrh r1, [r5, #4]
            ctx.R1 = Loads.Halfword(ctx.R5 + 4u);
            // mov r0, #4
            ctx.R0 = 4u;
            // str r4, [r5, #0x28]
            Memory.Write32(ctx.R5 + 40u, ctx.R4);
            // bic r1, r0
            ctx.R1 = ctx.R1 & ~ctx.R0;
            // strh r1, [r5, #4]
            Memory.Write16(ctx.R5 + 4u, (ushort)(ctx.R1));
            // ldrh r1, [r5, #4]
            ctx.R1 = Loads.Halfword(ctx.R5 + 4u);
            // mov r0, #8
            ctx.R0 = 8u;
            // str r4, [r5, #0x24]
            Memory.Write32(ctx.R5 + 36u, ctx.R4);
            // bic r1, r0
            ctx.R1 = ctx.R1 & ~ctx.R0;
            // mov r0, #1
            ctx.R0 = 1u;
            // lsl r0, #8
            ctx.R0 = ctx.R0 << 8;
            // str r0, [r5, #0x48]
            Memory.Write32(ctx.R5 + 72u, ctx.R0);
            // lsl r0, #4
            ctx.R0 = ctx.R0 << 4;
            // str r0, [r5, #0x2c]
            Memory.Write32(ctx.R5 + 44u, ctx.R0);
            // mov r0, r5
            ctx.R0 = (ctx.R5);
            // add r0, #0x30
            {
                // R1 still holds the +4 halfword with bits 0–3 cleared. It is stored right after
                // this, before the call, because the callee may change R1.
                uint __lhs = ctx.R0;
                uint __rhs = 48u;
                uint __sum = __lhs + __rhs;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0u;
                ctx.C = __sum < __lhs;
                ctx.V = (int)((__lhs ^ __sum) & (__rhs ^ __sum)) < 0;
                ctx.R0 = __sum;
            }
            // strh r1, [r5, #4]
            Memory.Write16(ctx.R5 + 4u, (ushort)(ctx.R1));
            // bl FUN_020290c0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020290C0u, false);
            ctx.R14 = 0x020BED65u; Recomp.PushActiveCall(0x020BED64u);
            Funcs.FUN_020290C0(ctx);
            Recomp.PopActiveCall();
            // While unwinding toward another frame this one returns at once. It continues only if
            // the pending resume names this call site.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BED64u)) return;
        L_0x020BED64:
            // mov r0, r5
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BED60u, 4, true);
            ctx.R0 = (ctx.R5);
            // add r0, #0x18
            {
                uint __lhs = ctx.R0;
                uint __rhs = 24u;
                uint __sum = __lhs + __rhs;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0u;
                ctx.C = __sum < __lhs;
                ctx.V = (int)((__lhs ^ __sum) & (__rhs ^ __sum)) < 0;
                ctx.R0 = __sum;
            }
            // bl FUN_020290c0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020290C0u, false);
            ctx.R14 = 0x020BED6Du; Recomp.PushActiveCall(0x020BED6Cu);
            Funcs.FUN_020290C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BED6Cu)) return;
        L_0x020BED6C:
            // mov r0, r5
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BED60u, 4, true);
            ctx.R0 = (ctx.R5);
            // add r0, #0x50
            {
                uint __lhs = ctx.R0;
                uint __rhs = 80u;
                uint __sum = __lhs + __rhs;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0u;
                ctx.C = __sum < __lhs;
                ctx.V = (int)((__lhs ^ __sum) & (__rhs ^ __sum)) < 0;
                ctx.R0 = __sum;
            }
            // bl FUN_0202b040
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B040u, true);
            ctx.R14 = 0x020BED75u; Recomp.PushActiveCall(0x020BED74u);
            Funcs.FUN_0202B040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BED74u)) return;
        L_0x020BED74:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020BED60u, 6, true) + CPUTiming.FetchCycles(0x020BED80u, 16, true) + CPUTiming.FetchCycles(0x020BEDA0u, 16, true) + CPUTiming.FetchCycles(0x020BEDC0u, 16, true) + CPUTiming.FetchCycles(0x020BEDE0u, 16, true) + CPUTiming.FetchCycles(0x020BEE00u, 16, true) + CPUTiming.FetchCycles(0x020BEE20u, 5, true);
            // ldr r0, =0x020FAF20
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BEE30u);
            // R4 was set to 0 before the calls and is still read as 0 here, which relies on the
            // callees preserving R4 as the ARM calling convention requires. R1 = 0 - 1 wraps to
            // 0xFFFFFFFF, which is stored at +0x80.
            ctx.R0 = 0x020FAF20u;
            // sub r1, r4, #1
            ctx.R1 = ctx.R4 - 1u;
            // str r0, [r5]
            Memory.Write32(ctx.R5, ctx.R0);
            // ldr r0, =0x020FAF4C
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BEE34u);
            // This is stored after FUN_0202B040 has run on +0x50, so it replaces whatever that
            // call left in the first word there. FUN_020BEE38 stores the same two words at offsets
            // 0 and +0x50.
            ctx.R0 = 0x020FAF4Cu;
            // str r4, [r5, #0x68]
            Memory.Write32(ctx.R5 + 104u, ctx.R4);
            // str r0, [r5, #0x50]
            Memory.Write32(ctx.R5 + 80u, ctx.R0);
            // mov r0, r5
            ctx.R0 = (ctx.R5);
            // add r0, #0x80
            ctx.R0 = ctx.R0 + 128u;
            // str r1, [r0]
            Memory.Write32(ctx.R0, ctx.R1);
            // mov r0, r5
            ctx.R0 = (ctx.R5);
            // add r0, #0x84
            ctx.R0 = ctx.R0 + 132u;
            // str r4, [r0]
            Memory.Write32(ctx.R0, ctx.R4);
            // mov r0, r5
            ctx.R0 = (ctx.R5);
            // add r0, #0x88
            ctx.R0 = ctx.R0 + 136u;
            // strh r4, [r0]
            Memory.Write16(ctx.R0, (ushort)(ctx.R4));
            // mov r0, r5
            ctx.R0 = (ctx.R5);
            // add r0, #0x90
            ctx.R0 = ctx.R0 + 144u;
            // str r4, [r0]
            Memory.Write32(ctx.R0, ctx.R4);
            // mov r0, r5
            ctx.R0 = (ctx.R5);
            // add r0, #0x8c
            ctx.R0 = ctx.R0 + 140u;
            // str r4, [r0]
            Memory.Write32(ctx.R0, ctx.R4);
            // mov r0, r5
            ctx.R0 = (ctx.R5);
            // add r0, #0x94
            ctx.R0 = ctx.R0 + 148u;
            // ldrh r1, [r0]
            ctx.R1 = Loads.Halfword(ctx.R0);
            // mov r0, #1
            ctx.R0 = 1u;
            // str r4, [r5, #0x6c]
            Memory.Write32(ctx.R5 + 108u, ctx.R4);
            // bic r1, r0
            ctx.R1 = ctx.R1 & ~ctx.R0;
            // mov r0, #1
            ctx.R0 = 1u;
            // orr r1, r0
            ctx.R1 = ctx.R1 | ctx.R0;
            // mov r0, r5
            ctx.R0 = (ctx.R5);
            // add r0, #0x94
            ctx.R0 = ctx.R0 + 148u;
            // strh r1, [r0]
            Memory.Write16(ctx.R0, (ushort)(ctx.R1));
            // mov r0, r5
            ctx.R0 = (ctx.R5);
            // add r0, #0x94
            ctx.R0 = ctx.R0 + 148u;
            // ldrh r1, [r0]
            ctx.R1 = Loads.Halfword(ctx.R0);
            // mov r0, #2
            ctx.R0 = 2u;
            // str r4, [r5, #0x70]
            Memory.Write32(ctx.R5 + 112u, ctx.R4);
            // bic r1, r0
            ctx.R1 = ctx.R1 & ~ctx.R0;
            // mov r0, r5
            ctx.R0 = (ctx.R5);
            // add r0, #0x94
            ctx.R0 = ctx.R0 + 148u;
            // strh r1, [r0]
            Memory.Write16(ctx.R0, (ushort)(ctx.R1));
            // mov r0, r5
            ctx.R0 = (ctx.R5);
            // add r0, #0x94
            ctx.R0 = ctx.R0 + 148u;
            // ldrh r1, [r0]
            ctx.R1 = Loads.Halfword(ctx.R0);
            // mov r0, #4
            ctx.R0 = 4u;
            // bic r1, r0
            ctx.R1 = ctx.R1 & ~ctx.R0;
            // mov r0, r5
            ctx.R0 = (ctx.R5);
            // add r0, #0x94
            ctx.R0 = ctx.R0 + 148u;
            // strh r1, [r0]
            Memory.Write16(ctx.R0, (ushort)(ctx.R1));
            // mov r0, r5
            ctx.R0 = (ctx.R5);
            // add r0, #0x94
            ctx.R0 = ctx.R0 + 148u;
            // ldrh r1, [r0]
            ctx.R1 = Loads.Halfword(ctx.R0);
            // mov r0, #8
            ctx.R0 = 8u;
            // bic r1, r0
            ctx.R1 = ctx.R1 & ~ctx.R0;
            // mov r0, r5
            ctx.R0 = (ctx.R5);
            // add r0, #0x94
            ctx.R0 = ctx.R0 + 148u;
            // strh r1, [r0]
            Memory.Write16(ctx.R0, (ushort)(ctx.R1));
            // mov r0, r5
            ctx.R0 = (ctx.R5);
            // add r0, #0x94
            ctx.R0 = ctx.R0 + 148u;
            // ldrh r1, [r0]
            ctx.R1 = Loads.Halfword(ctx.R0);
            // mov r0, #0x10
            ctx.R0 = 16u;
            // orr r1, r0
            ctx.R1 = ctx.R1 | ctx.R0;
            // mov r0, r5
            ctx.R0 = (ctx.R5);
            // add r0, #0x94
            ctx.R0 = ctx.R0 + 148u;
            // strh r1, [r0]
            Memory.Write16(ctx.R0, (ushort)(ctx.R1));
            // mov r0, r5
            ctx.R0 = (ctx.R5);
            // add r0, #0x94
            ctx.R0 = ctx.R0 + 148u;
            // ldrh r1, [r0]
            ctx.R1 = Loads.Halfword(ctx.R0);
            // mov r0, #0x20
            ctx.R0 = 32u;
            // bic r1, r0
            ctx.R1 = ctx.R1 & ~ctx.R0;
            // mov r0, r5
            ctx.R0 = (ctx.R5);
            // add r0, #0x94
            ctx.R0 = ctx.R0 + 148u;
            // strh r1, [r0]
            Memory.Write16(ctx.R0, (ushort)(ctx.R1));
            // mov r0, r5
            ctx.R0 = (ctx.R5);
            // add r0, #0x94
            ctx.R0 = ctx.R0 + 148u;
            // ldrh r1, [r0]
            ctx.R1 = Loads.Halfword(ctx.R0);
            // mov r0, #0x40
            ctx.R0 = 64u;
            // bic r1, r0
            ctx.R1 = ctx.R1 & ~ctx.R0;
            // mov r0, r5
            ctx.R0 = (ctx.R5);
            // add r0, #0x94
            ctx.R0 = ctx.R0 + 148u;
            // strh r1, [r0]
            Memory.Write16(ctx.R0, (ushort)(ctx.R1));
            // mov r0, r5
            ctx.R0 = (ctx.R5);
            // add r0, #0x94
            ctx.R0 = ctx.R0 + 148u;
            // ldrh r1, [r0]
            ctx.R1 = Loads.Halfword(ctx.R0);
            // mov r0, #0x80
            ctx.R0 = 128u;
            // bic r1, r0
            ctx.R1 = ctx.R1 & ~ctx.R0;
            // mov r0, r5
            ctx.R0 = (ctx.R5);
            // add r0, #0x94
            ctx.R0 = ctx.R0 + 148u;
            // strh r1, [r0]
            Memory.Write16(ctx.R0, (ushort)(ctx.R1));
            // mov r0, r5
            {
                // By now the +0x94 halfword has bits 0 and 4 set, bits 1–3 and 5–7 clear, and bits
                // 8–15 unchanged: 0x0000 becomes 0x0011 and 0xFFFF becomes 0xFF11. With bit 6
                // clear, FUN_020BEE38 skips its list walk unless something sets that bit later.
                uint __lhs = ctx.R5;
                uint __rhs = 0u;
                uint __sum = __lhs + __rhs;
                // Adding zero never carries or overflows, so C and V end false. Z is set only when
                // R5 is 0.
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0u;
                ctx.C = __sum < __lhs;
                ctx.V = (int)((__lhs ^ __sum) & (__rhs ^ __sum)) < 0;
                ctx.R0 = __sum;
            }
            // pop {r3, r4, r5, pc}
            uint __pop_sp = ctx.R13;
            ctx.R3 = Memory.Read32(__pop_sp);
            ctx.R4 = Memory.Read32(__pop_sp + 4u);
            ctx.R5 = Memory.Read32(__pop_sp + 8u);
            uint __pop_return = Memory.Read32(__pop_sp + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__pop_sp, 4, false);
            ctx.R13 = __pop_sp + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__pop_return, (__pop_return & 1u) != 0u);
            if ((__pop_return & ~1u) != __return_address) {
                // A return into this function's own range has no label to land on, so it is
                // treated as an error.
                if ((__pop_return & ~1u) is >= 0x020BED26u and <= 0x020BEE37u) {
                    throw Recomp.JumpError("FUN_020BED24", 0x020BEE28u, __pop_return);
                }
                // Tail call dispatch
                uint __jump_saved_r14 = ctx.R14;
                // Any other mismatched target is dispatched as a tail call, then control returns
                // toward the original caller.
                Recomp.IndirectJump(ctx, __pop_return);
                Recomp.TailJump(ctx, __jump_saved_r14, __return_address);
            }
            // Restore T bit from the return address
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__pop_return & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Tears down the object whose address comes in R0, and returns that address in R0. The
        /// list at +0x68 is walked only when bit 6 of the +0x94 halfword is set and that pointer is
        /// non-zero. FUN_0202B05C on +0x50 always runs.
        /// </summary>
        public static void FUN_020BEE38(RecompContext ctx) {
            Recomp.NoteEntry(0x020BEE38u);
            uint __return_address = ctx.R14 & ~1u;
            // Resume at internal call site based on saved address
            if (Recomp.HasPendingResume) {
                // The resumable points include the loop head and loop body as well as the call
                // returns. All of them skip the push, so the old frame must still be present.
                if (Recomp.TakePendingResume(0x020BEE5Cu)) goto L_0x020BEE5C;
                if (Recomp.TakePendingResume(0x020BEE64u)) goto L_0x020BEE64;
                if (Recomp.TakePendingResume(0x020BEE6Cu)) goto L_0x020BEE6C;
                if (Recomp.TakePendingResume(0x020BEE70u)) goto L_0x020BEE70;
                if (Recomp.TakePendingResume(0x020BEE7Au)) goto L_0x020BEE7A;
                if (Recomp.TakePendingResume(0x020BEE82u)) goto L_0x020BEE82;
            }
            // push {r3, r4, r5, r6, r7, lr}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEE20u, 4, true) + CPUTiming.FetchCycles(0x020BEE40u, 8, true);
            Recomp.NoteBlock(ctx, 0x020BEE38u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020BEE38u);
            // Six words are pushed. The lowest slot, which holds the saved R3, is reused below to
            // keep the list pointer, so on that path the pop restores R3 as the pointer.
            uint __push_sp = ctx.R13 - 24u;
            Memory.Write32(__push_sp, ctx.R3);
            Memory.Write32(__push_sp + 4u, ctx.R4);
            Memory.Write32(__push_sp + 8u, ctx.R5);
            Memory.Write32(__push_sp + 12u, ctx.R6);
            Memory.Write32(__push_sp + 16u, ctx.R7);
            Memory.Write32(__push_sp + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__push_sp, 6, true);
            ctx.R13 = __push_sp;
            // mov r5, r0
            ctx.R5 = (ctx.R0);
            // ldr r0, =0x020FAF20
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BEE88u);
            // Both words are written before any call, so every later call finds the same values
            // FUN_020BED24 leaves.
            ctx.R0 = 0x020FAF20u;
            // str r0, [r5]
            Memory.Write32(ctx.R5, ctx.R0);
            // ldr r0, =0x020FAF4C
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BEE8Cu);
            ctx.R0 = 0x020FAF4Cu;
            // str r0, [r5, #0x50]
            Memory.Write32(ctx.R5 + 80u, ctx.R0);
            // mov r0, r5
            ctx.R0 = (ctx.R5);
            // add r0, #0x94
            ctx.R0 = ctx.R0 + 148u;
            // ldrh r0, [r0]
            ctx.R0 = Loads.Halfword(ctx.R0);
            // lsl r0, #0x19
            ctx.R0 = ctx.R0 << 25;
            // lsr r0, #0x1f
            {
                // Shifting left by 25 and then right by 31 isolates bit 6 (0x40): 0x0040 gives 1
                // and 0xFFBF gives 0. Z reflects that bit alone.
                uint __shifted = ctx.R0 >> 31;
                ctx.Z = __shifted == 0u;
                ctx.R0 = __shifted;
            }
            // beq
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEE7Au, true);
                goto L_0x020BEE7A;
            }
            // ldr r0, [r5, #0x68]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEE40u, 4, true);
            // A zero pointer skips both the walk and FUN_02026CE8. FUN_020BED24 stores 0 here.
            ctx.R0 = Loads.Word(ctx.R5 + 104u);
            // str r0, [sp]
            Memory.Write32(ctx.R13, ctx.R0);
            // cmp r0, #0
            {
                uint __lhs = ctx.R0;
                uint __rhs = 0u;
                uint __diff = __lhs - __rhs;
                ctx.N = (int)__diff < 0;
                ctx.Z = __diff == 0u;
                ctx.C = __lhs >= __rhs;
                ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __diff)) < 0;
            }
            // beq
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEE7Au, true);
                goto L_0x020BEE7A;
            }
            // bl FUN_02026e04
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEE40u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04u, true);
            ctx.R14 = 0x020BEE5Du; Recomp.PushActiveCall(0x020BEE5Cu);
            // FUN_02026E04 receives the list pointer. The R0 it returns is read as a record with
            // the stride at +0 and the count at +4.
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BEE5Cu)) return;
        L_0x020BEE5C:
            // ldr r6, [sp]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEE40u, 2, true) + CPUTiming.FetchCycles(0x020BEE60u, 2, true);
            // R6 starts at the list pointer itself, R7 holds the stride and R4 the count. All
            // three must survive the handler calls.
            ctx.R6 = Loads.Word(ctx.R13);
            // ldr r7, [r0]
            ctx.R7 = Loads.Word(ctx.R0);
            // ldr r4, [r0, #4]
            ctx.R4 = Loads.Word(ctx.R0 + 4u);
            // b
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEE70u, true);
            // Entering at the test means a count of 0 calls no handler.
            goto L_0x020BEE70;
        L_0x020BEE64:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEE60u, 4, true);
            Recomp.NoteBlock(ctx, 0x020BEE64u);
            // Events are checked on every pass, so a long list still lets scheduled events run.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020BEE64u);
            // mov r0, r6
            {
                // R0 is reloaded from R6 on each pass because the handler may change it. Each
                // handler gets its own element in R0.
                uint __lhs = ctx.R6;
                uint __rhs = 0u;
                uint __sum = __lhs + __rhs;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0u;
                ctx.C = __sum < __lhs;
                ctx.V = (int)((__lhs ^ __sum) & (__rhs ^ __sum)) < 0;
                ctx.R0 = __sum;
            }
            // ldr r1, [r0]
            ctx.R1 = Loads.Word(ctx.R0);
            // ldr r1, [r1]
            ctx.R1 = Loads.Word(ctx.R1);
            // The handler is the first word of the block that the element's first word points to.
            // For an element at 0x1000 whose first word is 0x2000, the word at 0x2000 is called
            // with R0 = 0x1000.
            uint __indirect_target = ctx.R1;
            // blx r1
            ctx.R14 = 0x020BEE6Du;
            Scheduler.Cycles += CPUTiming.JumpCycles(__indirect_target, (__indirect_target & 1u) != 0u);
            // Unlike the direct calls, this call is not recorded with PushActiveCall. A resume
            // still targets the return point 0x020BEE6C.
            Recomp.LookupFunc(__indirect_target).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BEE6Cu)) return;
        L_0x020BEE6C:
            // add r6, r7
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEE60u, 2, true);
            // With the list at 0x1000, stride 0x10 and count 3, handlers run for 0x1000, 0x1010
            // and 0x1020, and then R4 reaches 0.
            ctx.R6 = ctx.R6 + ctx.R7;
            // sub r4, #1
            ctx.R4 = ctx.R4 - 1u;
        L_0x020BEE70:
            // cmp r4, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEE60u, 2, true);
            {
                uint __lhs = ctx.R4;
                uint __rhs = 0u;
                uint __diff = __lhs - __rhs;
                ctx.N = (int)__diff < 0;
                ctx.Z = __diff == 0u;
                ctx.C = __lhs >= __rhs;
                ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __diff)) < 0;
            }
            // bne
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEE64u, true);
                goto L_0x020BEE64;
            }
            // ldr r0, [sp]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEE60u, 3, true);
            // R0 no longer holds the list pointer, so it is reloaded from the stack slot.
            ctx.R0 = Loads.Word(ctx.R13);
            // bl FUN_02026ce8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
            ctx.R14 = 0x020BEE7Bu; Recomp.PushActiveCall(0x020BEE7Au);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BEE7Au)) return;
        L_0x020BEE7A:
            // mov r0, r5
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BEE60u, 3, true) + CPUTiming.FetchCycles(0x020BEE80u, 1, true);
            // Both skip branches and the end of the walk meet here, so +0x50 is always passed on.
            ctx.R0 = (ctx.R5);
            // add r0, #0x50
            {
                uint __lhs = ctx.R0;
                uint __rhs = 80u;
                uint __sum = __lhs + __rhs;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0u;
                ctx.C = __sum < __lhs;
                ctx.V = (int)((__lhs ^ __sum) & (__rhs ^ __sum)) < 0;
                ctx.R0 = __sum;
            }
            // bl FUN_0202b05c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B05Cu, true);
            ctx.R14 = 0x020BEE83u; Recomp.PushActiveCall(0x020BEE82u);
            Funcs.FUN_0202B05C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BEE82u)) return;
        L_0x020BEE82:
            // mov r0, r5
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020BEE80u, 2, true);
            {
                uint __lhs = ctx.R5;
                uint __rhs = 0u;
                uint __sum = __lhs + __rhs;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0u;
                ctx.C = __sum < __lhs;
                ctx.V = (int)((__lhs ^ __sum) & (__rhs ^ __sum)) < 0;
                ctx.R0 = __sum;
            }
            // pop {r3, r4, r5, r6, r7, pc}
            uint __pop_sp = ctx.R13;
            ctx.R3 = Memory.Read32(__pop_sp);
            ctx.R4 = Memory.Read32(__pop_sp + 4u);
            ctx.R5 = Memory.Read32(__pop_sp + 8u);
            ctx.R6 = Memory.Read32(__pop_sp + 12u);
            ctx.R7 = Memory.Read32(__pop_sp + 16u);
            uint __pop_return = Memory.Read32(__pop_sp + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__pop_sp, 6, false);
            ctx.R13 = __pop_sp + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__pop_return, (__pop_return & 1u) != 0u);
            if ((__pop_return & ~1u) != __return_address) {
                // A popped value that lands on one of these labels continues inside this function,
                // including at the loop head.
                switch (__pop_return & ~1u) {
                    case 0x020BEE64u:
                        goto L_0x020BEE64;
                    case 0x020BEE6Cu:
                        goto L_0x020BEE6C;
                    case 0x020BEE70u:
                        goto L_0x020BEE70;
                    case 0x020BEE7Au:
                        goto L_0x020BEE7A;
                }
                // Any other target inside this function's range has no label and is treated as an
                // error.
                if ((__pop_return & ~1u) is >= 0x020BEE3Au and <= 0x020BEE8Fu) {
                    throw Recomp.JumpError("FUN_020BEE38", 0x020BEE84u, __pop_return);
                }
                // Tail call dispatch
                uint __jump_saved_r14 = ctx.R14;
                Recomp.IndirectJump(ctx, __pop_return);
                Recomp.TailJump(ctx, __jump_saved_r14, __return_address);
            }
            // Restore T bit from the return address
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__pop_return & 1u) << 5), 0xFF);
        }
    }
}
