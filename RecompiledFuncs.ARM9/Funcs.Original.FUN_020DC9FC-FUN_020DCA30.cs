/*
 * Two Thumb routines run against a shared register context, emulated memory and a global cycle
 * counter. FUN_020DC9FC splits the halfwords at r0 and r0+2 into bytes, high byte first, and
 * writes them to r1..r1+3, then copies the 508 bytes from r0+4 onward, so it writes 512 bytes in
 * all. FUN_020DCA30 stores r1 as a halfword at r2+2 and returns at once when r1 is 0xFFFD, 0xFFFE
 * or 0xFFFF. For any other r1, it multiplies r1 by a halfword found through a pointer chain from
 * r0 and passes r3's word at +8 plus that product, r2+4 and a third argument to FUN_01FF9A60; when
 * r1 is the last index, FUN_020185E8 runs first and its returned r1 can become that third
 * argument. Each routine charges cycles per block and services scheduler events once the counter
 * reaches NextEvent. Each can also re-enter at a pending resume address instead of its top, and it
 * checks every return address against the link address it captured on entry.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Module function address: 0x020dc9fc, size: 0x34
        public static void FUN_020DC9FC(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020DC9FC);
            // Bit 0 of the link register only selects Thumb state, so it is cleared here and on
            // every exit address before they are compared.
            var returnAddress = ctx.R14 & ~1u;
            // When a resume at 0x020DCA1C is pending and is taken, the whole prologue is skipped
            // and control enters the loop head directly. Nothing reloads r0, r1, r2 or r4 on that
            // path, so the context and the stack must already hold the loop's state.
            if ((!LibRecomp.ARM9.Recomp.HasPendingResume) || (!LibRecomp.ARM9.Recomp.TakePendingResume(0x020DCA1C))) {
            // Fetch cost is charged per 32-byte chunk. The 16 instructions from 0x020DC9FC to
            // 0x020DCA1A fall as 2 in the chunk at 0x020DC9E0 and 14 in the chunk at 0x020DCA00.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC9E0, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DCA00, 14, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020DC9FC);
            // Pending events are serviced before any of this block's stores, so they see memory as
            // it was on entry.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020DC9FC);
            // push {r3, r4}
            {
                var addr = ctx.R13;
                NTRModern.ARM9.Memory.Write32(addr - 0x8, ctx.R3);
                NTRModern.ARM9.Memory.Write32(addr - 0x4, ctx.R4);
                // A multi-register transfer is charged as sequential accesses, so the saving is
                // subtracted from the fetch cost already added.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr - 0x8, 2, true);
                // SP is lowered only after both words are written, leaving r3 at the new SP and r4
                // just above it. The pop below relies on that layout.
                ctx.R13 = (uint)(addr - 0x8);
            }
            // ldrh r2, [r0]
            ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            // add r3, r1, #3
            ctx.R3 = ctx.R1 + 3  /* 0x3 */;
            // mov r4, #0
            ctx.R4 = 0  /* 0x0 */;
            // asr r2, r2, #8
            ctx.R2 = (uint)((int)ctx.R2 >> 8  /* 0x8 */);
            // strb r2, [r1]
            NTRModern.ARM9.Memory.Write8(ctx.R1, (byte)ctx.R2);
            // ldrh r2, [r0]
            ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            // strb r2, [r1, #1]
            NTRModern.ARM9.Memory.Write8(ctx.R1 + 1  /* 0x1 */, (byte)ctx.R2);
            // ldrh r2, [r0, #2]
            ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 2  /* 0x2 */);
            // asr r2, r2, #8
            ctx.R2 = (uint)((int)ctx.R2 >> 8  /* 0x8 */);
            // strb r2, [r1, #2]
            NTRModern.ARM9.Memory.Write8(ctx.R1 + 2  /* 0x2 */, (byte)ctx.R2);
            // ldrh r2, [r0, #2]
            ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 2  /* 0x2 */);
            // add r1, r1, #4
            ctx.R1 = ctx.R1 + 4  /* 0x4 */;
            // strb r2, [r3]
            NTRModern.ARM9.Memory.Write8(ctx.R3, (byte)ctx.R2);
            // mov r2, #127
            ctx.R2 = 127  /* 0x7f */;
            // lsl r2, r2, #2
            ctx.R2 = ctx.R2 << 2  /* 0x2 */;
            }
            // @loop
            while (true) {
            // On entry, r4 is the index starting at 0, r2 is 127<<2 = 508, and r1 already points
            // past the 4 header bytes. The cost covers seven instructions: 2 in the chunk at
            // 0x020DCA00 and 5 in the chunk at 0x020DCA20.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DCA00, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DCA20, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020DCA1C);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020DCA1C);
            // add r3, r0, r4
            ctx.R3 = ctx.R0 + ctx.R4;
            // ldrb r3, [r3, #4]
            ctx.R3 = NTRModern.ARM9.Memory.Read8(ctx.R3 + 4  /* 0x4 */);
            // add r4, r4, #1
            ctx.R4 = ctx.R4 + 1  /* 0x1 */;
            // strb r3, [r1]
            NTRModern.ARM9.Memory.Write8(ctx.R1, (byte)ctx.R3);
            // add r1, r1, #1
            ctx.R1 = ctx.R1 + 1  /* 0x1 */;
            // cmp r4, r2
            {
                var l__R4_cmp_r2 = ctx.R4;
                var r__R2_cmp_r2 = ctx.R2;
                // The subtraction wraps as unsigned, and the flags below reinterpret it the way
                // the ARM cmp does.
                var cmp_r2 = l__R4_cmp_r2 - r__R2_cmp_r2;
                ctx.N = (int)cmp_r2 < 0;
                ctx.Z = cmp_r2 == 0;
                // C means no borrow, which is unsigned left >= right.
                ctx.C = l__R4_cmp_r2 >= r__R2_cmp_r2;
                // V is signed overflow: the operands differ in sign and the result's sign differs
                // from the left operand's.
                ctx.V = (int)((l__R4_cmp_r2 ^ r__R2_cmp_r2) & (l__R4_cmp_r2 ^ cmp_r2)) < 0;
            }
            // N != V is signed less-than, the blt condition. The loop runs for r4 = 0 through 507,
            // 508 passes in all. At r4 = 508, both N and V are clear and the loop falls through.
            if (ctx.N != ctx.V) {
                // A taken branch back to the loop head is charged as a jump, and the next pass
                // charges its own fetch cost again.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DCA1C, true);
                continue;
            } else {
                // The fall-through charges the pop and bx fetched from the chunk at 0x020DCA20.
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DCA20, 2, true);
            }
            // pop {r3, r4}
            {
                var addr = ctx.R13;
                // The reads mirror the push: r3 comes from the lower word and r4 from the word
                // above it, and SP then rises by 8.
                ctx.R3 = NTRModern.ARM9.Memory.Read32(addr);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(addr + 0x4);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = (uint)(addr + 8);
            }
            // bx lr
            {
                var ctxR14 = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctxR14, (ctxR14 & 1) != 0);
                // If R14 still equals the entry link address, this is an ordinary return and
                // control reaches the break.
                if ((ctxR14 & ~1u) != (returnAddress & ~1u)) {
                    // A link address pointing at the loop head re-enters the loop in place instead
                    // of leaving the function.
                    if ((ctxR14 & ~1u) == 0x020DCA1C) {
                        continue;
                    } else if (((ctxR14 & ~1u) - 0x020DC9FE) < 0x30) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020DC9FC", 0x020DCA2C, ctxR14);
                    }
                    // Any target outside the function is dispatched by IndirectJump, and TailJump
                    // then receives the entry return address.
                    var tailTarget = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, ctxR14);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, tailTarget, returnAddress);
                }
            }
            break;
            }
            // CPSR bit 5 is the Thumb state bit. It is copied from bit 0 of R14, so a link address
            // of 0x020DCA6D sets it and 0x020DCA6C clears it.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
            return;
        }

        // Module function address: 0x020dca30
        public static void FUN_020DCA30(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020DCA30);
            var returnAddress = ctx.R14 & ~1u;
            // Each listed address is either just after one of the calls below or a branch target
            // inside the function. Matching one jumps past the prologue, so the six-word frame
            // pushed by the first run must still be on the stack for the pops that follow.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
            if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DCA6C)) goto L0;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DCA78)) goto L1;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DCA7A)) goto L2;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DCA84)) goto L3;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DCA86)) goto L4;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DCA90)) goto L5;
            }
            // The nine instructions from 0x020DCA30 to the first beq fall as 8 in the chunk at
            // 0x020DCA20 and 1 in the chunk at 0x020DCA40.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DCA20, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DCA40, 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020DCA30);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020DCA30);
            // push {r3, r4, r5, r6, r7, lr}
            {
                var addr = ctx.R13;
                NTRModern.ARM9.Memory.Write32(addr - 0x18, ctx.R3);
                NTRModern.ARM9.Memory.Write32(addr - 0x14, ctx.R4);
                NTRModern.ARM9.Memory.Write32(addr - 0x10, ctx.R5);
                NTRModern.ARM9.Memory.Write32(addr - 0xc, ctx.R6);
                NTRModern.ARM9.Memory.Write32(addr - 0x8, ctx.R7);
                // The saved link register goes in the highest slot, and each exit path pops it
                // into its pop target.
                NTRModern.ARM9.Memory.Write32(addr - 0x4, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr - 0x18, 6, true);
                ctx.R13 = (uint)(addr - 0x18);
            }
            // ldr r0, [r0, #0x20]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x20);
            // The =0xffff constant is charged as a word read from 0x020DCA94.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DCA94);
            // ldr r4, =0xffff
            ctx.R4 = 65535  /* 0xffff */;
            // ldr r0, [r0, #0xc]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0xc);
            // mov r5, r2
            ctx.R5 = ctx.R2;
            // ldr r0, [r0, #0x24]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x24);
            // cmp r1, r4
            {
                // This compares r1 with 0xFFFF. The strh that follows does not alter flags, so the
                // beq still sees this result, and the halfword at r5+2 is stored even when r1
                // causes an early exit.
                var l__R1_cmp_r4 = ctx.R1;
                var r__R4_cmp_r4 = ctx.R4;
                var cmp_r4 = l__R1_cmp_r4 - r__R4_cmp_r4;
                ctx.N = (int)cmp_r4 < 0;
                ctx.Z = cmp_r4 == 0;
                ctx.C = l__R1_cmp_r4 >= r__R4_cmp_r4;
                ctx.V = (int)((l__R1_cmp_r4 ^ r__R4_cmp_r4) & (l__R1_cmp_r4 ^ cmp_r4)) < 0;
            }
            // strh r1, [r5, #2]
            NTRModern.ARM9.Memory.Write16(ctx.R5 + 0x2, (ushort)ctx.R1);
            // beq #0x20dca90
            if (ctx.Z) {
                // When r1 is 0xFFFF, control goes straight to the frame pop and return without
                // calling anything.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DCA90, true);
                goto L5;
            } else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DCA40, 3, true);
            }
            // sub r2, r4, #1
            ctx.R2 = ctx.R4 - 1  /* 0x1 */;
            // cmp r1, r2
            {
                // r2 is 0xFFFE here, so this is the second early-exit value.
                var l__R1_cmp_r2 = ctx.R1;
                var r__R2_cmp_r2 = ctx.R2;
                var cmp_r2 = l__R1_cmp_r2 - r__R2_cmp_r2;
                ctx.N = (int)cmp_r2 < 0;
                ctx.Z = cmp_r2 == 0;
                ctx.C = l__R1_cmp_r2 >= r__R2_cmp_r2;
                ctx.V = (int)((l__R1_cmp_r2 ^ r__R2_cmp_r2) & (l__R1_cmp_r2 ^ cmp_r2)) < 0;
            }
            // beq #0x20dca90
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DCA90, true);
                goto L5;
            } else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DCA40, 3, true);
            }
            // sub r2, r4, #2
            ctx.R2 = ctx.R4 - 2  /* 0x2 */;
            // cmp r1, r2
            {
                // r2 is 0xFFFD here, the third and last early-exit value.
                var l__R1_cmp_r2 = ctx.R1;
                var r__R2_cmp_r2 = ctx.R2;
                var cmp_r2 = l__R1_cmp_r2 - r__R2_cmp_r2;
                ctx.N = (int)cmp_r2 < 0;
                ctx.Z = cmp_r2 == 0;
                ctx.C = l__R1_cmp_r2 >= r__R2_cmp_r2;
                ctx.V = (int)((l__R1_cmp_r2 ^ r__R2_cmp_r2) & (l__R1_cmp_r2 ^ cmp_r2)) < 0;
            }
            // beq #0x20dca90
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DCA90, true);
                goto L5;
            } else {
                // The fall-through charge covers the ten instructions up to the bne, 9 in the
                // chunk at 0x020DCA40 and 1 in the chunk at 0x020DCA60.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DCA40, 9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DCA60, 1, true);
            }
            // The 0x584 and 0x424 constants are charged as word reads at 0x020DCA98 and
            // 0x020DCA9C, the same way as the =0xffff load.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DCA98);
            // mov r2, #0x584
            ctx.R2 = 1412  /* 0x584 */;
            // ldr r4, [r3, #8]
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R3 + 8  /* 0x8 */);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DCA9C);
            // mov r3, #0x424
            ctx.R3 = 1060  /* 0x424 */;
            // ldrh r7, [r0, r2]
            ctx.R7 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R2);
            // ldr r2, [r0, r3]
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R3);
            // mov r6, r1
            ctx.R6 = ctx.R1;
            // sub r2, r2, #1
            ctx.R2 = ctx.R2 - 1  /* 0x1 */;
            // mul r6, r7, r6
            {
                var l__R7_mul_r6 = ctx.R7;
                var r__R6_mul_r6 = ctx.R6;
                // The product keeps only its low 32 bits. For example, r1 = 3 and a halfword r7 =
                // 0x40 give r6 = 0xC0, which is later added to r4, the word loaded from r3+8.
                var mul_r6 = l__R7_mul_r6 * r__R6_mul_r6;
                ctx.R6 = mul_r6;
            }
            // cmp r1, r2
            {
                var l__R1_cmp_r2 = ctx.R1;
                var r__R2_cmp_r2 = ctx.R2;
                var cmp_r2 = l__R1_cmp_r2 - r__R2_cmp_r2;
                // r2 is the word at r0+0x424 minus 1. Only Z is produced, and equality selects the
                // FUN_020185E8 path for the last index.
                ctx.Z = cmp_r2 == 0;
            }
            // bne #0x20dca86
            if (!ctx.Z) {
                // Every other index goes to L4, which calls FUN_01FF9A60 with r7 as its third
                // argument.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DCA86, true);
                goto L4;
            } else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DCA60, 5, true);
            }
            // sub r1, r3, #4
            ctx.R1 = ctx.R3 - 4  /* 0x4 */;
            // ldr r0, [r0, r1]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
            // add r1, r7, #0
            {
                // Adding zero never carries or overflows, so C and V always end up false. N and Z
                // follow r7, which becomes r1; r0 was just loaded from r0+0x420.
                var l__R7_add_r1 = ctx.R7;
                var r__ZR_add_r1 = 0u;
                var r__ZR32_add_r1 = (uint)r__ZR_add_r1;
                var add_r1 = l__R7_add_r1 + r__ZR_add_r1;
                ctx.N = (int)add_r1 < 0;
                ctx.Z = add_r1 == 0;
                ctx.C = add_r1 < l__R7_add_r1;
                ctx.V = (int)((l__R7_add_r1 ^ add_r1) & (r__ZR32_add_r1 ^ add_r1)) < 0;
                ctx.R1 = add_r1;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020185E8, false);
            // The return address carries bit 0 set so that the return lands in Thumb state.
            ctx.R14 = 0x020DCA6D; // returnAddress__020DCA6C
            // @Call
            {
                // The call site 0x020DCA6C is recorded as active only for the duration of the
                // callee.
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020DCA6C);
                Funcs.FUN_020185E8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
            }
            // @Unwind
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DCA6C)) return;
            // L0 is reached after the call returns normally or through a resume at 0x020DCA6C.
            // Either way, r1 holds whatever FUN_020185E8 left in the context.
            L0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DCA60, 2, true);
            // cmp r1, #0
            {
                var cmp_r1 = ctx.R1;
                // A zero r1 sends control to L2, which passes r7 as the third argument. Otherwise
                // the copied r1 is passed.
                ctx.Z = cmp_r1 == 0;
            }
            // mov r2, r1
            ctx.R2 = ctx.R1;
            // beq #0x20dca7a
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DCA7A, true);
                goto L2;
            } else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DCA60, 4, true);
            }
            // add r0, r4, r6
            {
                // The source pointer is r4 + r6, the word from r3+8 offset by the product computed
                // above.
                var l__R4_add_r0 = ctx.R4;
                var r__R6_add_r0 = ctx.R6;
                var add_r0 = l__R4_add_r0 + r__R6_add_r0;
                ctx.R0 = add_r0;
            }
            // add r1, r5, #4
            {
                // The destination is r5 + 4, where r5 is the r2 received on entry. The halfword at
                // r5+2 was written earlier.
                var l__R5_add_r1 = ctx.R5;
                var r__ZR_add_r1 = 4u;
                var r__ZR32_add_r1 = (uint)r__ZR_add_r1;
                var add_r1 = l__R5_add_r1 + r__ZR_add_r1;
                ctx.N = (int)add_r1 < 0;
                ctx.Z = add_r1 == 0;
                ctx.C = add_r1 < l__R5_add_r1;
                ctx.V = (int)((l__R5_add_r1 ^ add_r1) & (r__ZR32_add_r1 ^ add_r1)) < 0;
                ctx.R1 = add_r1;
            }
            NTRModern.ARM9.Scheduler.Cycles += 2;
            // bl #0x1ff9a60
            {
                // The return address 0x020DCA78 also serves as the resume point matched at the
                // top.
                ctx.R14 = 0x020DCA79; // returnAddress__020DCA78
                // @Call
                {
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x020DCA78);
                    Funcs.FUN_01FF9A60(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                }
                // @Unwind
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DCA78)) return;
            }
            // L1 is reached after FUN_01FF9A60 returns or through a resume at 0x020DCA78, and it
            // only tears down the frame.
            L1:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DCA60, 1, true);
            // pop {r3, r4, r5, r6, r7, pc}
            uint popTarget1;
            {
                var addr = ctx.R13;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(addr);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(addr + 0x4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(addr + 0x8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(addr + 0xc);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(addr + 0x10);
                // The saved link register becomes the jump target instead of being written back to
                // R14.
                popTarget1 = NTRModern.ARM9.Memory.Read32(addr + 0x14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 6, false);
                ctx.R13 = (uint)(addr + 24);
            }
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popTarget1, (popTarget1 & 1) != 0);
                // A popped address equal to the entry link address is an ordinary return.
                if ((popTarget1 & ~1u) != (returnAddress & ~1u)) {
                    // Popped addresses that match a label inside this function continue there
                    // instead of leaving.
                    switch (popTarget1 & ~1u) {
                        case 0x020DCA7A:
                            goto L2;
                        case 0x020DCA86:
                            goto L4;
                        case 0x020DCA90:
                            goto L5;
                    }
                    // This range covers 0x020DCA32 up to 0x020DCA9F. Any other in-function target
                    // raises an error naming the pop site 0x020DCA78.
                    if (((popTarget1 & ~1u) - 0x020DCA32) < 0x6E) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020DCA30", 0x020DCA78, popTarget1);
                    }
                    // tailTarget is the current R14, not the popped address; the popped address is
                    // what IndirectJump receives.
                    var tailTarget = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, popTarget1);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, tailTarget, returnAddress);
                }
            }
            // Thumb state follows bit 0 of the popped address, not of R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popTarget1 & 1) << 5), 255);
            return;
            // L2 is reached when FUN_020185E8 returned r1 = 0, or by a pop or resume at
            // 0x020DCA7A. It repeats the L0 call but passes r7 as the third argument.
            L2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DCA60, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DCA80, 2, true);
            // add r0, r4, r6
            {
                var l__R4_add_r0 = ctx.R4;
                var r__R6_add_r0 = ctx.R6;
                var add_r0 = l__R4_add_r0 + r__R6_add_r0;
                ctx.R0 = add_r0;
            }
            // add r1, r5, #4
            ctx.R1 = ctx.R5 + 4  /* 0x4 */;
            // add r2, r7, #0
            {
                var l__R7_add_r2 = ctx.R7;
                var r__ZR_add_r2 = 0u;
                var r__ZR32_add_r2 = (uint)r__ZR_add_r2;
                var add_r2 = l__R7_add_r2 + r__ZR_add_r2;
                ctx.N = (int)add_r2 < 0;
                ctx.Z = add_r2 == 0;
                ctx.C = add_r2 < l__R7_add_r2;
                ctx.V = (int)((l__R7_add_r2 ^ add_r2) & (r__ZR32_add_r2 ^ add_r2)) < 0;
                ctx.R2 = add_r2;
            }
            NTRModern.ARM9.Scheduler.Cycles += 2;
            // bl #0x1ff9a60
            {
                // Returning lands at 0x020DCA84, which L3 also accepts as a resume point.
                ctx.R14 = 0x020DCA85; // returnAddress__020DCA84
                // @Call
                {
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x020DCA84);
                    Funcs.FUN_01FF9A60(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                }
                // @Unwind
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DCA84)) return;
            }
            // L3 pops the frame after the L2 call. Its error checks name the site 0x020DCA84.
            L3:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DCA80, 1, true);
            // pop {r3, r4, r5, r6, r7, pc}
            uint popTarget3;
            {
                var addr = ctx.R13;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(addr);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(addr + 0x4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(addr + 0x8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(addr + 0xc);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(addr + 0x10);
                popTarget3 = NTRModern.ARM9.Memory.Read32(addr + 0x14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 6, false);
                ctx.R13 = (uint)(addr + 24);
            }
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popTarget3, (popTarget3 & 1) != 0);
                if ((popTarget3 & ~1u) != (returnAddress & ~1u)) {
                    switch (popTarget3 & ~1u) {
                        case 0x020DCA7A:
                            goto L2;
                        case 0x020DCA86:
                            goto L4;
                        case 0x020DCA90:
                            goto L5;
                    }
                    if (((popTarget3 & ~1u) - 0x020DCA32) < 0x6E) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020DCA30", 0x020DCA84, popTarget3);
                    }
                    var tailTarget = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, popTarget3);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, tailTarget, returnAddress);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popTarget3 & 1) << 5), 255);
            return;
            // L4 handles every index other than the last. It makes the same FUN_01FF9A60 call as
            // L2 without consulting FUN_020185E8 first.
            L4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DCA80, 5, true);
            // add r0, r4, r6
            {
                var l__R4_add_r0 = ctx.R4;
                var r__R6_add_r0 = ctx.R6;
                var add_r0 = l__R4_add_r0 + r__R6_add_r0;
                ctx.R0 = add_r0;
            }
            // add r1, r5, #4
            ctx.R1 = ctx.R5 + 4  /* 0x4 */;
            // add r2, r7, #0
            {
                var l__R7_add_r2 = ctx.R7;
                var r__ZR_add_r2 = 0u;
                var r__ZR32_add_r2 = (uint)r__ZR_add_r2;
                var add_r2 = l__R7_add_r2 + r__ZR_add_r2;
                ctx.N = (int)add_r2 < 0;
                ctx.Z = add_r2 == 0;
                ctx.C = add_r2 < l__R7_add_r2;
                ctx.V = (int)((l__R7_add_r2 ^ add_r2) & (r__ZR32_add_r2 ^ add_r2)) < 0;
                ctx.R2 = add_r2;
            }
            NTRModern.ARM9.Scheduler.Cycles += 2;
            // bl #0x1ff9a60
            {
                // This return address, 0x020DCA90, is the same address L5 stands for, so a normal
                // return falls straight into that pop.
                ctx.R14 = 0x020DCA91; // returnAddress__020DCA90
                // @Call
                {
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x020DCA90);
                    Funcs.FUN_01FF9A60(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                }
                // @Unwind
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DCA90)) return;
            }
            // popTarget5 is declared outside the loop so that its value is still in scope for the
            // CPSR write after the break. The loop assigns it before every break.
            uint popTarget5;
            // L5 is shared by the three early exits, by the L4 call's return and by pops or
            // resumes at 0x020DCA90.
            L5:
            while (true) {
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DCA80, 1, true);
            // pop {r3, r4, r5, r6, r7, pc}
            {
                var addr = ctx.R13;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(addr);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(addr + 0x4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(addr + 0x8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(addr + 0xc);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(addr + 0x10);
                popTarget5 = NTRModern.ARM9.Memory.Read32(addr + 0x14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 6, false);
                ctx.R13 = (uint)(addr + 24);
            }
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popTarget5, (popTarget5 & 1) != 0);
                if ((popTarget5 & ~1u) != (returnAddress & ~1u)) {
                    switch (popTarget5 & ~1u) {
                        case 0x020DCA7A:
                            goto L2;
                        case 0x020DCA86:
                            goto L4;
                        case 0x020DCA90:
                            // A popped target of 0x020DCA90 repeats this same pop from the new SP.
                            continue;
                    }
                    if (((popTarget5 & ~1u) - 0x020DCA32) < 0x6E) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020DCA30", 0x020DCA90, popTarget5);
                    }
                    var tailTarget = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, popTarget5);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, tailTarget, returnAddress);
                }
            }
            break;
            }
            // As on the other exits, the Thumb bit is taken from bit 0 of the last popped address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popTarget5 & 1) << 5), 255);
            return;
        }
    }
}
