using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
#region Original ARM9 Functions
    public static partial class Original
    {
        /// <summary>
        /// Stores zero at 0x27E0000 + 16320 + 60 = 0x27E3FFC, does the handshake and clears three
        /// areas with FUN_01FF9518 using r0 = 0. It then loads r0–r10 from 0x2FFFF80 and jumps to
        /// the word at 0x2FFFE24, with lr holding that same address.
        /// </summary>
        public static void FUN_01FF944C(RecompContext ctx)
        {
            NoteEntry(0x01FF944Cu);
            // Bit 0 is dropped so a Thumb-tagged lr still matches the plain addresses compared at
            // each exit.
            uint return_address = ctx.R14 & ~1u;

            // Pending-resume dispatch for tail-call boundaries.
            if (HasPendingResume)
            {
                // Each label here is either a return point pushed before a call or a loop head
                // passed to HandleEvents. A new call or polling loop needs its own entry, or a
                // resume there falls through to the top and reruns the earlier writes.
                if (TakePendingResume(0x01FF946Cu)) goto block_0x01FF946C;
                if (TakePendingResume(0x01FF949Cu)) goto after_call_0x01FF949C;
                if (TakePendingResume(0x01FF94ACu)) goto after_call_0x01FF94AC;
                if (TakePendingResume(0x01FF94C0u)) goto after_call_0x01FF94C0;
                if (TakePendingResume(0x01FF94C4u)) goto block_0x01FF94C4;
            }
            Scheduler.Cycles += 10;
            NoteBlock(ctx, 0x01FF944Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x01FF944Cu);
            // @0x01FF944C: mov r12, #0x4000000
            ctx.R12 = 0x4000000u;
            // @0x01FF9450: str r12, [r12, #520]
            Memory.Write32(ctx.R12 + 520, ctx.R12);
            // @0x01FF9454: mov r1, #0x27e0000
            ctx.R1 = 0x27E0000u;
            // @0x01FF9458: add r1, r1, #16320
            ctx.R1 = ctx.R1 + 16320;
            // @0x01FF945C: add r1, r1, #60
            ctx.R1 = ctx.R1 + 60;
            // @0x01FF9460: mov r0, #0
            ctx.R0 = 0;
            // @0x01FF9464: str r0, [r1]
            Memory.Write32(ctx.R1, ctx.R0);
            // @0x01FF9468: mov r1, #0x4000180
            ctx.R1 = 0x4000180u;
        // Spins until the low four bits of the halfword at 0x4000180 read 1. Nothing in the loop
        // writes that address, so only state changed through HandleEvents can end it, and there is
        // no timeout.
        block_0x01FF946C:
            Scheduler.Cycles += 4;
            NoteBlock(ctx, 0x01FF946Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x01FF946Cu);
            // @0x01FF946C: ldrh r0, [r1]
            ctx.R0 = Loads.Halfword(ctx.R1);
            // @0x01FF9470: and r0, r0, #0xf
            ctx.R0 = ctx.R0 & 0xFu;
            // @0x01FF9474: cmp r0, #1
            {
                uint a = ctx.R0;
                uint b = 1;
                uint result = a - b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = a >= b;
                // V is set when a and b differ in sign and the result's sign differs from a; for
                // example, 0x80000000 - 1 = 0x7FFFFFFF sets it.
                ctx.V = (int)((a ^ b) & (a ^ result)) < 0;
            }
            // @0x01FF9478: bne #0x1ff946c
            if (!ctx.Z) { Scheduler.Cycles += 2; goto block_0x01FF946C; }
            Scheduler.Cycles += 10;
            // @0x01FF947C: mov r0, #0x100
            ctx.R0 = 0x100;
            // @0x01FF9480: strh r0, [r1]
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            // @0x01FF9484: mov r0, #0
            ctx.R0 = 0;
            // @0x01FF9488: ldr r3, =0x2FFFD9C
            ctx.R3 = 0x2FFFD9Cu;
            // @0x01FF948C: ldr r4, [r3]
            ctx.R4 = Loads.Word(ctx.R3);
            // @0x01FF9490: ldr r1, =0x2FFFD80
            ctx.R1 = 0x2FFFD80u;
            // @0x01FF9494: mov r2, #0x80
            ctx.R2 = 128;
            // @0x01FF9498: bl #0x1ff9518
            Scheduler.Cycles += 2;
            ctx.R14 = 0x01FF949Cu;
            PushActiveCall(0x01FF949Cu);
            Funcs.FUN_01FF9518(ctx);
            PopActiveCall();
            // When the callee is unwinding and this frame is not the resume target, return at once
            // so the outer frames keep unwinding.
            if (IsUnwinding && !TryResumeAt(0x01FF949Cu)) return;
        // r4 puts back the word saved from 0x2FFFD9C, which lies inside the range 0x2FFFD80 + 0x80
        // = 0x2FFFE00 that was just cleared. FUN_01FF9518 never touches r3 or r4.
        after_call_0x01FF949C:
            Scheduler.Cycles += 5;
            // @0x01FF949C: str r4, [r3]
            Memory.Write32(ctx.R3, ctx.R4);
            // @0x01FF94A0: ldr r1, =0x2FFFF80
            ctx.R1 = 0x2FFFF80u;
            // @0x01FF94A4: mov r2, #0x18
            ctx.R2 = 24;
            // @0x01FF94A8: bl #0x1ff9518
            Scheduler.Cycles += 2;
            ctx.R14 = 0x01FF94ACu;
            PushActiveCall(0x01FF94ACu);
            Funcs.FUN_01FF9518(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x01FF94ACu)) return;
        // The fill from 0x2FFFF80 + 24 ends at 0x2FFFF98, and the halfword store zeroes only
        // 0x2FFFF98–0x2FFFF99. The next fill starts at 0x2FFFF9C and runs 100 bytes to 0x3000000,
        // so 0x2FFFF9A–0x2FFFF9B keep their value. r0 is still 0 from before the first call.
        after_call_0x01FF94AC:
            Scheduler.Cycles += 7;
            // @0x01FF94AC: ldr r1, =0x2FFFF98
            ctx.R1 = 0x2FFFF98u;
            // @0x01FF94B0: strh r0, [r1]
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            // @0x01FF94B4: ldr r1, =0x2FFFF9C
            ctx.R1 = 0x2FFFF9Cu;
            // @0x01FF94B8: mov r2, #0x64
            ctx.R2 = 100;
            // @0x01FF94BC: bl #0x1ff9518
            Scheduler.Cycles += 2;
            ctx.R14 = 0x01FF94C0u;
            PushActiveCall(0x01FF94C0u);
            Funcs.FUN_01FF9518(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x01FF94C0u)) return;
        after_call_0x01FF94C0:
            Scheduler.Cycles += 2;
            // @0x01FF94C0: mov r1, #0x4000180
            ctx.R1 = 0x4000180u;
        // Spins while the low four bits still read 1, then writes 0 to the same halfword.
        block_0x01FF94C4:
            while (true)
            {
                Scheduler.Cycles += 4;
                NoteBlock(ctx, 0x01FF94C4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x01FF94C4u);
                // @0x01FF94C4: ldrh r0, [r1]
                ctx.R0 = Loads.Halfword(ctx.R1);
                // @0x01FF94C8: and r0, r0, #0xf
                ctx.R0 = ctx.R0 & 0xFu;
                // @0x01FF94CC: cmp r0, #1
                {
                    uint a = ctx.R0;
                    uint b = 1;
                    uint result = a - b;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ result)) < 0;
                }
                // @0x01FF94D0: beq #0x1ff94c4
                if (ctx.Z) { Scheduler.Cycles += 2; continue; }
                Scheduler.Cycles += 12;
                // @0x01FF94D4: mov r0, #0
                ctx.R0 = 0;
                // @0x01FF94D8: strh r0, [r1]
                Memory.Write16(ctx.R1, (ushort)ctx.R0);
                // @0x01FF94DC: ldr r3, =0x2FFFE00
                ctx.R3 = 0x2FFFE00u;
                // @0x01FF94E0: ldr r12, [r3, #36]
                ctx.R12 = Loads.Word(ctx.R3 + 36);
                // @0x01FF94E4: mov lr, r12
                ctx.R14 = ctx.R12;
                // @0x01FF94E8: ldr r11, =0x2FFFF80
                ctx.R11 = 0x2FFFF80u;
                // @0x01FF94EC: ldmia r11, {r0, r1, r2, r3, r4, r5, r6, r7, r8, r9, r10}
                {
                    // r0–r10 come from 0x2FFFF80–0x2FFFFAB, the area cleared above. If nothing
                    // else wrote there meanwhile, they are all zero except the upper half of r6,
                    // which is read from the uncleared 0x2FFFF9A.
                    uint result = ctx.R11;
                    ctx.R0 = Memory.Read32(result);
                    ctx.R1 = Memory.Read32(result + 4);
                    ctx.R2 = Memory.Read32(result + 8);
                    ctx.R3 = Memory.Read32(result + 12);
                    ctx.R4 = Memory.Read32(result + 16);
                    ctx.R5 = Memory.Read32(result + 20);
                    ctx.R6 = Memory.Read32(result + 24);
                    ctx.R7 = Memory.Read32(result + 28);
                    ctx.R8 = Memory.Read32(result + 32);
                    ctx.R9 = Memory.Read32(result + 36);
                    ctx.R10 = Memory.Read32(result + 40);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(result, 11, false);
                }
                // @0x01FF94F0: mov r11, #0
                ctx.R11 = 0;
                // @0x01FF94F4: bx r12
                uint r = ctx.R12;
                Scheduler.Cycles += CPUTiming.JumpCycles(r, (r & 1) != 0);
                if ((r & ~1u) == return_address) break;
                if ((r & ~1u) == 0x01FF946Cu) goto block_0x01FF946C;
                if ((r & ~1u) == 0x01FF94C4u) continue;
                // Any other address inside this body is not a block start and cannot be entered,
                // so it throws. The range starts at 0x01FF944E, so a jump to the entry itself
                // takes the IndirectJump path.
                if ((r & ~1u) >= 0x01FF944Eu && (r & ~1u) < 0x01FF9518u) throw JumpError("FUN_01FF944C", 0x01FF94F4u, r);
                uint saved_lr = ctx.R14;
                // Here lr equals the jump target, because of the mov lr, r12 above.
                IndirectJump(ctx, r);
                TailJump(ctx, saved_lr, return_address);
                break;
            }
            // Copies bit 0 of lr into CPSR bit 5: lr = 0x02000001 sets it, lr = 0x02000000 clears
            // it.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Fills words from r1 up to r1 + r2 with r0 and leaves r1 at the end address; r0, r2, r3
        /// and r4 are unchanged. r2 = 0 writes nothing. The bound is checked before each store, so
        /// an r2 that is not a multiple of 4 overshoots: r2 = 6 stores at r1 and r1 + 4, reaching
        /// r1 + 8.
        /// </summary>
        public static void FUN_01FF9518(RecompContext ctx)
        {
            NoteEntry(0x01FF9518u);
            uint return_address = ctx.R14 & ~1u;

            // Pending-resume dispatch for tail-call boundaries.
            if (!HasPendingResume || !TakePendingResume(0x01FF951Cu))
            {
                // Resuming at the loop head skips this, so r12 keeps the end address of the
                // interrupted fill.
                Scheduler.Cycles += 1;
                NoteBlock(ctx, 0x01FF9518u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x01FF9518u);
                // @0x01FF9518: add r12, r1, r2
                ctx.R12 = ctx.R1 + ctx.R2;
            }
            while (true)
            {
                Scheduler.Cycles += 3;
                NoteBlock(ctx, 0x01FF951Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x01FF951Cu);
                // @0x01FF951C: cmp r1, r12
                {
                    // The lt conditions below test N != V, a signed compare, so a range crossing
                    // 0x80000000 does not follow unsigned order.
                    uint a = ctx.R1;
                    uint b = ctx.R12;
                    uint result = a - b;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ result)) < 0;
                }
                // @0x01FF9520: strlt r0, [r1], #4
                if (ctx.N != ctx.V) { uint ra = ctx.R1; Memory.Write32(ra, ctx.R0); ctx.R1 = ra + 4; }
                // @0x01FF9524: blt #0x1ff951c
                if (ctx.N != ctx.V) { Scheduler.Cycles += 2; continue; }
                Scheduler.Cycles += 1;
                // @0x01FF9528: bx lr
                uint r = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(r, (r & 1) != 0);
                if ((r & ~1u) == return_address) break;
                if ((r & ~1u) == 0x01FF951Cu) continue;
                if ((r & ~1u) >= 0x01FF951Au && (r & ~1u) < 0x01FF952Cu) throw JumpError("FUN_01FF9518", 0x01FF9528u, r);
                uint saved_lr = ctx.R14;
                IndirectJump(ctx, r);
                TailJump(ctx, saved_lr, return_address);
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Takes an offset (the word at 0x2FFFC2C when r0 is 0, else 0), keeps it on the stack and
        /// calls FUN_01FF95EC up to three times with values from 0x2FFFE00. Afterwards it cleans
        /// the data cache by set/way, invalidates both caches and drains the write buffer.
        /// </summary>
        public static void FUN_01FF952C(RecompContext ctx)
        {
            NoteEntry(0x01FF952Cu);
            uint return_address = ctx.R14 & ~1u;

            // Pending-resume dispatch for tail-call boundaries.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x01FF9558u)) goto after_call_0x01FF9558;
                if (TakePendingResume(0x01FF9588u)) goto after_call_0x01FF9588;
                if (TakePendingResume(0x01FF95A8u)) goto after_call_0x01FF95A8;
                if (TakePendingResume(0x01FF95B0u)) goto block_0x01FF95B0;
                if (TakePendingResume(0x01FF95B4u)) goto block_0x01FF95B4;
            }
            Scheduler.Cycles += 11;
            NoteBlock(ctx, 0x01FF952Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x01FF952Cu);
            // @0x01FF952C: stmdb sp!, {r4, lr}
            {
                // r4 and lr sit at the top of the frame, with the offset pushed below them. They
                // are popped in reverse order at 0x01FF95A8 and 0x01FF95E0.
                uint result = ctx.R13 - 8;
                Memory.Write32(result, ctx.R4);
                Memory.Write32(result + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(result, 2, true);
                ctx.R13 = result;
            }
            // @0x01FF9530: mov r4, r0
            ctx.R4 = ctx.R0;
            // @0x01FF9534: cmp r4, #0
            {
                // Only Z is updated, because the conditional instructions before the next cmp read
                // nothing else.
                uint a = ctx.R4;
                uint b = 0;
                uint result = a - b;
                ctx.Z = result == 0;
            }
            // @0x01FF9538: movne r0, #0
            if (!ctx.Z) ctx.R0 = 0;
            // @0x01FF953C: ldreq r0, =0x2FFFC2C
            if (ctx.Z) { Scheduler.Cycles++; ctx.R0 = 0x2FFFC2Cu; }
            // @0x01FF9540: ldreq r0, [r0]
            if (ctx.Z) ctx.R0 = Loads.Word(ctx.R0);
            // @0x01FF9544: str r0, [sp, #-4]!
            {
                uint v = ctx.R13;
                Memory.Write32(v - 4, ctx.R0);
                ctx.R13 = v - 4;
            }
            // @0x01FF9548: cmp r0, #0x8000
            {
                // hs is unsigned, so any offset of 0x8000 or more, including values with bit 31
                // set, takes this call with r1 = 0x2FFFE00 and r2 = 352.
                uint a = ctx.R0;
                uint b = 0x8000;
                uint result = a - b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ result)) < 0;
            }
            // @0x01FF954C: ldrhs r1, =0x2FFFE00
            if (ctx.C) { Scheduler.Cycles++; ctx.R1 = 0x2FFFE00u; }
            // @0x01FF9550: movhs r2, #0x160
            if (ctx.C) ctx.R2 = 352;
            // @0x01FF9554: blhs #0x1ff95ec
            if (ctx.C)
            {
                Scheduler.Cycles += 2;
                ctx.R14 = 0x01FF9558u;
                PushActiveCall(0x01FF9558u);
                Funcs.FUN_01FF95EC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x01FF9558u)) return;
            }
        after_call_0x01FF9558:
            Scheduler.Cycles += 13;
            // @0x01FF9558: ldr r12, =0x2FFFE00
            ctx.R12 = 0x2FFFE00u;
            // @0x01FF955C: ldr r0, [r12, #32]
            ctx.R0 = Loads.Word(ctx.R12 + 32);
            // @0x01FF9560: ldr r1, [r12, #40]
            ctx.R1 = Loads.Word(ctx.R12 + 40);
            // @0x01FF9564: ldr r2, [r12, #44]
            ctx.R2 = Loads.Word(ctx.R12 + 44);
            // @0x01FF9568: ldr r3, [sp]
            ctx.R3 = Loads.Word(ctx.R13);
            // @0x01FF956C: add r0, r0, r3
            {
                // r0 is the word at 0x2FFFE20 plus the offset. If that sum is below 0x8000
                // (signed), the start is raised to 0x8000 and r1 and r2 shift by the shortfall.
                // For example, 0x5000 gives r3 = -0x3000, r0 = 0x8000, r1 += 0x3000 and r2 -=
                // 0x3000.
                uint a = ctx.R0;
                uint b = ctx.R3;
                uint result = a + b;
                ctx.R0 = result;
            }
            // @0x01FF9570: subs r3, r0, #0x8000
            {
                // Only N and V are set here. Z and C stay as they were, and the next cmp rewrites
                // all four before anything reads them.
                uint a = ctx.R0;
                uint b = 0x8000;
                uint result = a - b;
                ctx.N = (int)result < 0;
                ctx.V = (int)((a ^ b) & (a ^ result)) < 0;
                ctx.R3 = result;
            }
            // @0x01FF9574: movlt r0, #0x8000
            if (ctx.N != ctx.V) ctx.R0 = 0x8000;
            // @0x01FF9578: sublt r1, r1, r3
            if (ctx.N != ctx.V) { ctx.R1 = ctx.R1 - ctx.R3; }
            // @0x01FF957C: addlt r2, r2, r3
            if (ctx.N != ctx.V) ctx.R2 = ctx.R2 + ctx.R3;
            // @0x01FF9580: cmp r2, #0
            {
                // The gt call runs only when r2 is positive as a signed value, so a clamp that
                // uses up the whole length skips it.
                uint a = ctx.R2;
                uint b = 0;
                uint result = a - b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ result)) < 0;
            }
            // @0x01FF9584: blgt #0x1ff95ec
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += 2;
                ctx.R14 = 0x01FF9588u;
                PushActiveCall(0x01FF9588u);
                Funcs.FUN_01FF95EC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x01FF9588u)) return;
            }
        after_call_0x01FF9588:
            Scheduler.Cycles += 9;
            // @0x01FF9588: ldr r12, =0x2FFFE00
            ctx.R12 = 0x2FFFE00u;
            // @0x01FF958C: ldr r0, [r12, #48]
            ctx.R0 = Loads.Word(ctx.R12 + 48);
            // @0x01FF9590: ldr r1, [r12, #56]
            ctx.R1 = Loads.Word(ctx.R12 + 56);
            // @0x01FF9594: ldr r2, [r12, #60]
            ctx.R2 = Loads.Word(ctx.R12 + 60);
            // @0x01FF9598: ldr r3, [sp]
            ctx.R3 = Loads.Word(ctx.R13);
            // @0x01FF959C: add r0, r0, r3
            ctx.R0 = ctx.R0 + ctx.R3;
            // @0x01FF95A0: cmp r2, #0
            {
                // The words come from 0x2FFFE30, 0x2FFFE38 and 0x2FFFE3C. The offset is added but
                // there is no clamp, and the call again runs only for r2 > 0.
                uint a = ctx.R2;
                uint b = 0;
                uint result = a - b;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ result)) < 0;
            }
            // @0x01FF95A4: blgt #0x1ff95ec
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += 2;
                ctx.R14 = 0x01FF95A8u;
                PushActiveCall(0x01FF95A8u);
                Funcs.FUN_01FF95EC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x01FF95A8u)) return;
            }
        after_call_0x01FF95A8:
            Scheduler.Cycles += 3;
            // @0x01FF95A8: ldr r0, [sp], #4
            {
                // Drops the offset slot, leaving only r4 and lr on the frame.
                uint sp = ctx.R13;
                ctx.R0 = Memory.Read32(sp);
                ctx.R13 = sp + 4;
            }
            // @0x01FF95AC: mov r1, #0
            ctx.R1 = 0;
        // r1 steps through 0, 0x40000000, 0x80000000 and 0xC0000000, and r0 restarts at 0 on each
        // pass.
        block_0x01FF95B0:
            Scheduler.Cycles++;
            NoteBlock(ctx, 0x01FF95B0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x01FF95B0u);
            // @0x01FF95B0: mov r0, #0
            ctx.R0 = 0;
            uint r;
        block_0x01FF95B4:
            while (true)
            {
                // r0 runs from 0 to 0x3E0 in steps of 32, giving 32 clean-by-set/way writes of r1
                // | r0 per r1 value and 128 in all.
                Scheduler.Cycles += 5;
                NoteBlock(ctx, 0x01FF95B4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x01FF95B4u);
                // @0x01FF95B4: orr r2, r1, r0
                ctx.R2 = ctx.R1 | ctx.R0;
                // @0x01FF95B8: mcr p15, 0, r2, c7, c10, 2
                CP15.Write(0, 7, 10, 2, ctx.R2);
                // @0x01FF95BC: add r0, r0, #0x20
                ctx.R0 = ctx.R0 + 32;
                // @0x01FF95C0: cmp r0, #0x400
                {
                    uint a = ctx.R0;
                    uint b = 0x400;
                    uint result = a - b;
                    ctx.N = (int)result < 0;
                    ctx.V = (int)((a ^ b) & (a ^ result)) < 0;
                }
                // @0x01FF95C4: blt #0x1ff95b4
                if (ctx.N != ctx.V) { Scheduler.Cycles += 2; continue; }
                Scheduler.Cycles += 2;
                // @0x01FF95C8: adds r1, r1, #0x40000000
                {
                    // Z is set only when r1 wraps from 0xC0000000 to 0, which ends the loop after
                    // four passes.
                    uint a = ctx.R1;
                    uint b = 0x40000000;
                    uint result = a + b;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < a;
                    ctx.V = (int)((a ^ result) & (b ^ result)) < 0;
                    ctx.R1 = result;
                }
                // @0x01FF95CC: bne #0x1ff95b0
                if (!ctx.Z) { Scheduler.Cycles += 2; goto block_0x01FF95B0; }
                // The invalidates come after the clean loop, so dirty lines are written back
                // before being discarded. c7,c6,0 invalidates the data cache, c7,c5,0 the
                // instruction cache, and c7,c10,4 drains the write buffer last.
                Scheduler.Cycles += 6;
                // @0x01FF95D0: mov r0, #0
                ctx.R0 = 0;
                // @0x01FF95D4: mcr p15, 0, r0, c7, c6, 0
                CP15.Write(0, 7, 6, 0, ctx.R0);
                // @0x01FF95D8: mcr p15, 0, r0, c7, c5, 0
                CP15.Write(0, 7, 5, 0, ctx.R0);
                // @0x01FF95DC: mcr p15, 0, r0, c7, c10, 4
                CP15.Write(0, 7, 10, 4, ctx.R0);
                // @0x01FF95E0: ldmia sp!, {r4, pc}
                {
                    // The popped word, not the current lr, is the jump target.
                    uint result = ctx.R13;
                    ctx.R4 = Memory.Read32(result);
                    r = Memory.Read32(result + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(result, 2, false);
                    ctx.R13 = result + 8;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(r, (r & 1) != 0);
                if ((r & ~1u) == return_address) break;
                if ((r & ~1u) == 0x01FF95B0u) goto block_0x01FF95B0;
                if ((r & ~1u) == 0x01FF95B4u) continue;
                if ((r & ~1u) >= 0x01FF952Eu && (r & ~1u) < 0x01FF95ECu) throw JumpError("FUN_01FF952C", 0x01FF95E0u, r);
                uint saved_lr = ctx.R14;
                IndirectJump(ctx, r);
                TailJump(ctx, saved_lr, return_address);
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r & 1u) << 5), 255);
        }
    }
#endregion
}
