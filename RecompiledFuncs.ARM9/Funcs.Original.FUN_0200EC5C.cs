/*
 * Formats a 64-bit value from r0:r1 as hexadecimal floating-point text, writing leftward from the
 * buffer end in r2 and returning in r0 the address where the text starts, or 0 when the digit
 * count exceeds 509. FUN_02012B74 first fills a small block on the stack and leaves a class byte
 * in it. Classes 'I' and 'N' copy a fixed four- or five-byte string, picked by a flag byte in that
 * block and by whether the letter is 'A'. Other classes start at the address FUN_0200E8A4 returns
 * for the unbiased exponent and add, leftward, 'p' or 'P', the hex fraction digits, '.', a leading
 * '0' or '1', 'x' or 'X', '0' and an optional sign. FUN_02016CE0 and FUN_02018098 together choose
 * the leading digit.
 */
using NTRModern;
using NTRModern.ARM9;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes a 64-bit value in r0:r1 and the end address of an output buffer in r2, and returns
        /// in r0 where the built text begins. The settings arrive as bytes. Byte 1 of r3 picks the
        /// sign prefix, and byte 3 of r3 can force a point when no digits follow. Byte 1 of the
        /// first stacked word is the letter compared with 'a' and 'A', and the third stacked word
        /// is the digit count. The general path writes downward from r2, so the last character
        /// stored is the first one of the result.
        /// </summary>
        public static void FUN_0200EC5C(LibRecomp.RecompContext ctx)
        {
            // Reports entry at guest address 33614940, which is 0x0200EC5C. The decimal literals
            // throughout are the guest addresses shown in hex in the instruction comments; for
            // example, 33615002 is 0x0200EC9A, the ble target.
            LibRecomp.ARM9.Recomp.NoteEntry(33614940u);
            // The caller's return address with the Thumb bit cleared. Each bx exit compares its
            // popped target against this value; a match is the ordinary return and skips the label
            // switch entirely.
            uint r14_at_entry = ctx.R14 & ~1U;
            // r13 and r12 here are C# scratch values, not the emulated registers. They hold a
            // stack base during pushes and pops and the popped return target at each bx, while
            // ctx.R13 and ctx.R12 remain the guest's sp and r12.
            uint r13, r12, lhs, rhs, result, savedR14;
            // When the runtime re-enters this method to continue a suspended run, the first
            // address that TakePendingResume accepts picks the label to jump to. The list holds
            // every label's start address, including the four that follow calls (L1, L15, L28,
            // L29), which the bx switches leave out.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615002u)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615024u)) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615040u)) goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615044u)) goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615090u)) goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615122u)) goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615158u)) goto L6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615186u)) goto L7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615232u)) goto L8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615264u)) goto L9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615300u)) goto L10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615328u)) goto L11;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615356u)) goto L12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615402u)) goto L13;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615404u)) goto L14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615430u)) goto L15;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615442u)) goto L16;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615446u)) goto L17;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615466u)) goto L18;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615532u)) goto L19;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615544u)) goto L20;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615550u)) goto L21;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615560u)) goto L22;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615564u)) goto L23;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615566u)) goto L24;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615578u)) goto L25;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615590u)) goto L26;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615596u)) goto L27;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615604u)) goto L28;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615616u)) goto L29;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615624u)) goto L30;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615628u)) goto L31;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615642u)) goto L32;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615646u)) goto L33;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615668u)) goto L34;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615680u)) goto L35;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615688u)) goto L36;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33615690u)) goto L37;
            }
            // push {r0, r1, r2, r3}
            Scheduler.Cycles += CPUTiming.FetchCycles(33614912u, 2, true) + CPUTiming.FetchCycles(33614944u, 16, true) + CPUTiming.FetchCycles(33614976u, 7, true);
            // Marks the start of a guest block and, once the cycle counter has reached the next
            // scheduled event, lets HandleEvents run before any register is touched. The same pair
            // appears at L12, L18 and L20, so the byte-swap and per-digit loops also check for due
            // events on each pass.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33614940u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33614940u);
            // Stores the four argument registers just below the caller's stack pointer. This makes
            // r3 and the caller's stacked words one contiguous run, and the later reads at sp+0x8c
            // through sp+0x98 depend on that placement.
            r13 = ctx.R13;
            r12 = r13 - 16u;
            Memory.Write32(r12, ctx.R0);
            Memory.Write32(r12 + 4u, ctx.R1);
            Memory.Write32(r12 + 8u, ctx.R2);
            Memory.Write32(r12 + 12u, ctx.R3);
            // SequentialSaving is subtracted after each multi-register transfer; in this file its
            // last argument is true for stores and false for loads.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r12, 4, true);
            ctx.R13 = r13 - 16u;
            // push {r3, r4, r5, r6, r7, lr}
            r13 = ctx.R13;
            // After this push and the sub of 0x68 below, the frame is 144 bytes: locals at sp+0x00
            // to 0x67, saved r3-r7 and lr at sp+0x68 to 0x7f, saved r0 to r3 at sp+0x80 to 0x8f,
            // and the caller's stacked words from sp+0x90. Each fixed offset used below, such as
            // 0x98 for the third stacked word, relies on this total.
            r12 = r13 - 24u;
            Memory.Write32(r12, ctx.R3);
            Memory.Write32(r12 + 4u, ctx.R4);
            Memory.Write32(r12 + 8u, ctx.R5);
            Memory.Write32(r12 + 12u, ctx.R6);
            Memory.Write32(r12 + 16u, ctx.R7);
            Memory.Write32(r12 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r12, 6, true);
            ctx.R13 = r13 - 24u;
            // sub sp, sp, #0x68
            ctx.R13 -= 104u;
            // ldr r0, [sp, #0x98]
            ctx.R0 = Loads.Word(ctx.R13 + 152u);
            // ldr r1, =0x1fd
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33615704u);
            // Digit-count limit. The third stacked word, copied to sp+8, is compared as signed
            // against 509. A count of 509 gives result 0, sets Z and takes ble to L0. A count of
            // 510 gives result 1 with N and V clear, so the else branch returns 0 in r0. Negative
            // counts pass this test.
            ctx.R1 = 509u;
            // str r0, [sp, #8]
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            // ldrb r0, [sp, #0x91]
            ctx.R0 = ctx.R13 + 144u;
            // Byte 1 of the first stacked word, at sp+0x91, is the letter kept at sp+0xc. It is
            // compared with 0x41 'A' to choose the fixed string tables, and with 0x61 'a' to
            // choose 'p' or 'P', 'x' or 'X', and the case of digits above 9.
            ctx.R0 = Memory.Read8(ctx.R0 + 1u);
            // add r5, r2, #0
            ctx.R5 = ctx.R2;
            // str r0, [sp, #0xc]
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            // ldrb r0, [sp, #0x8f]
            ctx.R0 = ctx.R13 + 140u;
            ctx.R0 = ctx.R0 + 3u;
            // Byte 3 of the caller's r3, kept at sp+0x10. At L25 a nonzero value forces the '.'
            // even when the digit count is 0.
            ctx.R0 = Memory.Read8(ctx.R0);
            // str r0, [sp, #0x10]
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
            // ldrb r0, [sp, #0x8d]
            ctx.R0 = ctx.R13 + 140u;
            ctx.R0 = ctx.R0 + 1u;
            // Byte 1 of the caller's r3, kept at sp+0x14. At L34 and L35, the value 1 prefixes
            // '+', 2 prefixes ' ', and anything else adds no sign when the value is not flagged
            // negative. The next two copies put r0 and r1 at sp+0x18 and sp+0x1c before L12
            // reverses the bytes at sp+0x80.
            ctx.R0 = Memory.Read8(ctx.R0);
            // str r0, [sp, #0x14]
            Memory.Write32(ctx.R13 + 20u, ctx.R0);
            // ldr r0, [sp, #0x80]
            ctx.R0 = Loads.Word(ctx.R13 + 128u);
            // str r0, [sp, #0x18]
            Memory.Write32(ctx.R13 + 24u, ctx.R0);
            // ldr r0, [sp, #0x84]
            ctx.R0 = Loads.Word(ctx.R13 + 132u);
            // str r0, [sp, #0x1c]
            Memory.Write32(ctx.R13 + 28u, ctx.R0);
            // ldr r0, [sp, #8]
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            // cmp r0, r1
            lhs = ctx.R0;
            rhs = ctx.R1;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = lhs >= rhs;
            // Subtraction overflow: V is set when lhs and rhs differ in sign and the result's sign
            // differs from lhs. For 0x7FFFFFFF minus 0xFFFFFFFF, the result 0x80000000 sets both N
            // and V, so N equals V and ble correctly reads it as greater.
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            // ble 0x0200ec9a
            if (ctx.Z || ctx.N != ctx.V) {
                // Taken branch: only the jump cost is charged here. Because the else block ends in
                // return, control falls straight into L0.
                Scheduler.Cycles += CPUTiming.JumpCycles(33615002u, true);
            } else {
            // Count above 509: releases the frame and returns 0 in r0 without touching the buffer.
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33614976u, 6, true);
            // add sp, sp, #0x68
            ctx.R13 += 104u;
            // mov r0, #0
            result = 0u;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.R0 = result;
            // pop {r3, r4, r5, r6, r7}
            r13 = ctx.R13;
            r12 = r13;
            // The r3 slot read here is overwritten by the next pop, which takes the saved lr as
            // the return target. The following add of 0x10 discards the four argument words stored
            // at entry, leaving sp where the caller had it.
            ctx.R3 = Memory.Read32(r12);
            ctx.R4 = Memory.Read32(r12 + 4u);
            ctx.R5 = Memory.Read32(r12 + 8u);
            ctx.R6 = Memory.Read32(r12 + 12u);
            ctx.R7 = Memory.Read32(r12 + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r12, 5, false);
            ctx.R13 = r13 + 20u;
            // pop {r3}
            r13 = ctx.R13;
            r12 = r13;
            ctx.R3 = Memory.Read32(r12);
            ctx.R13 = r13 + 4u;
            // add sp, sp, #0x10
            ctx.R13 += 16u;
            // bx r3
            r13 = ctx.R3;
            // r13 now holds the return target; its bit 0 tells JumpCycles whether the target is
            // Thumb code.
            Scheduler.Cycles += CPUTiming.JumpCycles(r13, (r13 & 1u) != 0u);
            if ((r13 & ~1U) != r14_at_entry) {
            // Internal targets: each case is a label start inside this function. The labels right
            // after the four calls are absent, since they are reached only by fall-through or
            // through the resume table.
            switch (r13 & ~1U) {
                case 33615002u: goto L0;
                case 33615040u: goto L2;
                case 33615044u: goto L3;
                case 33615090u: goto L4;
                case 33615122u: goto L5;
                case 33615158u: goto L6;
                case 33615186u: goto L7;
                case 33615232u: goto L8;
                case 33615264u: goto L9;
                case 33615300u: goto L10;
                case 33615328u: goto L11;
                case 33615356u: goto L12;
                case 33615402u: goto L13;
                case 33615404u: goto L14;
                case 33615442u: goto L16;
                case 33615446u: goto L17;
                case 33615466u: goto L18;
                case 33615532u: goto L19;
                case 33615544u: goto L20;
                case 33615550u: goto L21;
                case 33615560u: goto L22;
                case 33615564u: goto L23;
                case 33615566u: goto L24;
                case 33615578u: goto L25;
                case 33615590u: goto L26;
                case 33615596u: goto L27;
                case 33615624u: goto L30;
                case 33615628u: goto L31;
                case 33615642u: goto L32;
                case 33615646u: goto L33;
                case 33615668u: goto L34;
                case 33615680u: goto L35;
                case 33615688u: goto L36;
                case 33615690u: goto L37;
            }
            // Unsigned range test. Subtracting 33614942 makes any lower target wrap to a huge
            // value, so one compare covers both bounds, 33614942 through 33615743. A target in
            // that range with no label above raises JumpError tagged with this exit's address. The
            // entry address 33614940 lies below the range and goes to IndirectJump.
            if ((r13 & ~1U) - 33614942u < 802u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200EC5C", 33615000u, r13);
            savedR14 = ctx.R14;
            // A target outside the function runs through IndirectJump. TailJump then receives the
            // lr value as it stood before that jump, together with the return address captured at
            // entry.
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, r13);
            LibRecomp.ARM9.Recomp.TailJump(ctx, savedR14, r14_at_entry);
            }
            // The Thumb state bit (CPSR bit 5) is taken from bit 0 of the popped return address,
            // so the caller resumes in the instruction set it branched from.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((r13 & 1u) << 5), 255);
            return;
            }
// The count is at most 509 here. The block at sp+0x2c gets byte 0 = 0 and halfword 2 = 32.
// FUN_02012B74 then receives the block address in r0, the 64-bit value in r1:r2 from the copies at
// sp+0x18 and sp+0x1c, and sp+0x30 in r3. Afterwards the code reads bytes 9 and 4 of that block.
L0:
            // mov r6, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(33614976u, 3, true) + CPUTiming.FetchCycles(33615008u, 8, true);
            // r4 holds the block address and r6 holds zero. Both are registers the ARM procedure
            // call standard keeps across calls, and L2 later stores r6 as a zero halfword after
            // the call.
            ctx.R6 = 0u;
            // add r4, sp, #0x2c
            ctx.R4 = ctx.R13 + 44u;
            // strb r6, [r4]
            Memory.Write8(ctx.R4, (byte)ctx.R6);
            // mov r0, #0x20
            result = 32u;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.R0 = result;
            // strh r0, [r4, #2]
            Memory.Write16(ctx.R4 + 2u, (ushort)ctx.R0);
            // ldr r1, [sp, #0x18]
            ctx.R1 = Loads.Word(ctx.R13 + 24u);
            // ldr r2, [sp, #0x1c]
            ctx.R2 = Loads.Word(ctx.R13 + 28u);
            // add r0, sp, #0x2c
            ctx.R0 = ctx.R13 + 44u;
            // add r3, sp, #0x30
            ctx.R3 = ctx.R13 + 48u;
            // bl 0x02012b74
            Scheduler.Cycles += CPUTiming.JumpCycles(33631092u, true);
            // Return address for the bl: the next instruction, 33615024, with bit 0 set to mark
            // Thumb state.
            ctx.R14 = 33615025u;
            // PushActiveCall and PopActiveCall bracket the call with that return address. If the
            // runtime is unwinding when FUN_02012B74 comes back, the method continues only when
            // TryResumeAt accepts this same address. Otherwise it returns at once, leaving the
            // guest frame in place.
            LibRecomp.ARM9.Recomp.PushActiveCall(33615024u);
            Funcs.FUN_02012B74(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33615024u)) return;
// Class byte at offset 9 of the block filled by FUN_02012B74. A 0x30 '0' goes to L2, 0x49 'I' to
// L3, 0x4E 'N' to L7, and any other byte to L11, the general path.
L1:
            // ldrb r0, [r4, #9]
            Scheduler.Cycles += CPUTiming.FetchCycles(33615008u, 3, true);
            ctx.R0 = Memory.Read8(ctx.R4 + 9u);
            // cmp r0, #0x30
            result = ctx.R0 - 48u;
            ctx.Z = result == 0u;
            // beq 0x0200ecc0
            if (ctx.Z) {
                // Equal to '0': the jump cost is charged and the else block is skipped, so control
                // reaches L2 directly.
                Scheduler.Cycles += CPUTiming.JumpCycles(33615040u, true);
            } else {
            // cmp r0, #0x49
            Scheduler.Cycles += CPUTiming.FetchCycles(33615008u, 2, true);
            result = ctx.R0 - 73u;
            ctx.Z = result == 0u;
            // beq 0x0200ecc4
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33615044u, true);
                goto L3;
            }
            // cmp r0, #0x4e
            Scheduler.Cycles += CPUTiming.FetchCycles(33615008u, 2, true);
            result = ctx.R0 - 78u;
            ctx.Z = result == 0u;
            // beq 0x0200ed52
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33615186u, true);
                goto L7;
            }
            // b 0x0200ede0
            Scheduler.Cycles += CPUTiming.FetchCycles(33615008u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33615328u, true);
            // Any class byte other than '0', 'I' or 'N' joins the general path at L11 without
            // touching the block.
            goto L11;
            }
// Class '0' stores a zero halfword at offset 6 of the block, then takes the same general path.
// That path reads the exponent field from the reversed bytes, so an exponent field of zero yields
// exponent 0 at L13.
L2:
            // strh r6, [r4, #6]
            Scheduler.Cycles += CPUTiming.FetchCycles(33615040u, 2, true);
            Memory.Write16(ctx.R4 + 6u, (ushort)ctx.R6);
            // b 0x0200ede0
            Scheduler.Cycles += CPUTiming.JumpCycles(33615328u, true);
            goto L11;
// Class 'I'. Byte 4 of the block is the same flag that selects the '-' prefix at L33. Zero goes to
// L5 for the four-byte strings; nonzero stays here for the five-byte strings.
L3:
            // ldrb r0, [r4, #4]
            Scheduler.Cycles += CPUTiming.FetchCycles(33615040u, 3, true);
            ctx.R0 = Memory.Read8(ctx.R4 + 4u);
            // cmp r0, #0
            ctx.Z = ctx.R0 == 0u;
            // beq 0x0200ed12
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33615122u, true);
                goto L5;
            }
            // ldr r1, [sp, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(33615040u, 4, true);
            // r0 is set to r5-5 before the letter test, so both outcomes copy five bytes ending
            // exactly at the buffer end. The copy never changes r0, so it is returned as the start
            // of the text.
            ctx.R1 = Loads.Word(ctx.R13 + 12u);
            // sub r0, r5, #5
            ctx.R0 = ctx.R5 - 5u;
            // cmp r1, #0x41
            lhs = ctx.R1;
            rhs = 65u;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            // bne 0x0200ecf2
            if (!ctx.Z) {
                // Letter other than 'A': charges the jump and falls into L4, which uses the second
                // five-byte table.
                Scheduler.Cycles += CPUTiming.JumpCycles(33615090u, true);
            } else {
            // ldr r2, =0x020fa428
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33615040u, 7, true) + CPUTiming.FetchCycles(33615072u, 9, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33615708u);
            // Letter 'A': five bytes are copied one ldrb/strb pair at a time from the fixed table
            // at 0x020FA428 to r0 through r0+4. This happens after the local area is released; the
            // copy goes through r0 and r2 and does not read sp.
            ctx.R2 = 34579496u;
            // add sp, sp, #0x68
            ctx.R13 += 104u;
            // ldrb r1, [r2]
            ctx.R1 = Memory.Read8(ctx.R2);
            // strb r1, [r0]
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            // ldrb r1, [r2, #1]
            ctx.R1 = Memory.Read8(ctx.R2 + 1u);
            // strb r1, [r0, #1]
            Memory.Write8(ctx.R0 + 1u, (byte)ctx.R1);
            // ldrb r1, [r2, #2]
            ctx.R1 = Memory.Read8(ctx.R2 + 2u);
            // strb r1, [r0, #2]
            Memory.Write8(ctx.R0 + 2u, (byte)ctx.R1);
            // ldrb r1, [r2, #3]
            ctx.R1 = Memory.Read8(ctx.R2 + 3u);
            // strb r1, [r0, #3]
            Memory.Write8(ctx.R0 + 3u, (byte)ctx.R1);
            // ldrb r1, [r2, #4]
            ctx.R1 = Memory.Read8(ctx.R2 + 4u);
            // strb r1, [r0, #4]
            Memory.Write8(ctx.R0 + 4u, (byte)ctx.R1);
            // pop {r3, r4, r5, r6, r7}
            r13 = ctx.R13;
            r12 = r13;
            ctx.R3 = Memory.Read32(r12);
            ctx.R4 = Memory.Read32(r12 + 4u);
            ctx.R5 = Memory.Read32(r12 + 8u);
            ctx.R6 = Memory.Read32(r12 + 12u);
            ctx.R7 = Memory.Read32(r12 + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r12, 5, false);
            ctx.R13 = r13 + 20u;
            // pop {r3}
            r13 = ctx.R13;
            r12 = r13;
            ctx.R3 = Memory.Read32(r12);
            ctx.R13 = r13 + 4u;
            // add sp, sp, #0x10
            ctx.R13 += 16u;
            // bx r3
            r13 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(r13, (r13 & 1u) != 0u);
            // Same dispatch as the first exit; only the address given to JumpError differs.
            if ((r13 & ~1U) != r14_at_entry) {
            switch (r13 & ~1U) {
                case 33615002u: goto L0;
                case 33615040u: goto L2;
                case 33615044u: goto L3;
                case 33615090u: goto L4;
                case 33615122u: goto L5;
                case 33615158u: goto L6;
                case 33615186u: goto L7;
                case 33615232u: goto L8;
                case 33615264u: goto L9;
                case 33615300u: goto L10;
                case 33615328u: goto L11;
                case 33615356u: goto L12;
                case 33615402u: goto L13;
                case 33615404u: goto L14;
                case 33615442u: goto L16;
                case 33615446u: goto L17;
                case 33615466u: goto L18;
                case 33615532u: goto L19;
                case 33615544u: goto L20;
                case 33615550u: goto L21;
                case 33615560u: goto L22;
                case 33615564u: goto L23;
                case 33615566u: goto L24;
                case 33615578u: goto L25;
                case 33615590u: goto L26;
                case 33615596u: goto L27;
                case 33615624u: goto L30;
                case 33615628u: goto L31;
                case 33615642u: goto L32;
                case 33615646u: goto L33;
                case 33615668u: goto L34;
                case 33615680u: goto L35;
                case 33615688u: goto L36;
                case 33615690u: goto L37;
            }
            if ((r13 & ~1U) - 33614942u < 802u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200EC5C", 33615088u, r13);
            savedR14 = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, r13);
            LibRecomp.ARM9.Recomp.TailJump(ctx, savedR14, r14_at_entry);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((r13 & 1u) << 5), 255);
            return;
            }
// Letter other than 'A' with the flag byte set: the same five-byte copy to r5-5, taken from the
// table at 0x020FA430.
L4:
            // ldr r2, =0x020fa430
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33615072u, 7, true) + CPUTiming.FetchCycles(33615104u, 9, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33615712u);
            ctx.R2 = 34579504u;
            // add sp, sp, #0x68
            ctx.R13 += 104u;
            // ldrb r1, [r2]
            ctx.R1 = Memory.Read8(ctx.R2);
            // strb r1, [r0]
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            // ldrb r1, [r2, #1]
            ctx.R1 = Memory.Read8(ctx.R2 + 1u);
            // strb r1, [r0, #1]
            Memory.Write8(ctx.R0 + 1u, (byte)ctx.R1);
            // ldrb r1, [r2, #2]
            ctx.R1 = Memory.Read8(ctx.R2 + 2u);
            // strb r1, [r0, #2]
            Memory.Write8(ctx.R0 + 2u, (byte)ctx.R1);
            // ldrb r1, [r2, #3]
            ctx.R1 = Memory.Read8(ctx.R2 + 3u);
            // strb r1, [r0, #3]
            Memory.Write8(ctx.R0 + 3u, (byte)ctx.R1);
            // ldrb r1, [r2, #4]
            ctx.R1 = Memory.Read8(ctx.R2 + 4u);
            // strb r1, [r0, #4]
            Memory.Write8(ctx.R0 + 4u, (byte)ctx.R1);
            // pop {r3, r4, r5, r6, r7}
            r13 = ctx.R13;
            r12 = r13;
            ctx.R3 = Memory.Read32(r12);
            ctx.R4 = Memory.Read32(r12 + 4u);
            ctx.R5 = Memory.Read32(r12 + 8u);
            ctx.R6 = Memory.Read32(r12 + 12u);
            ctx.R7 = Memory.Read32(r12 + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r12, 5, false);
            ctx.R13 = r13 + 20u;
            // pop {r3}
            r13 = ctx.R13;
            r12 = r13;
            ctx.R3 = Memory.Read32(r12);
            ctx.R13 = r13 + 4u;
            // add sp, sp, #0x10
            ctx.R13 += 16u;
            // bx r3
            r13 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(r13, (r13 & 1u) != 0u);
            if ((r13 & ~1U) != r14_at_entry) {
            switch (r13 & ~1U) {
                case 33615002u: goto L0;
                case 33615040u: goto L2;
                case 33615044u: goto L3;
                case 33615090u: goto L4;
                case 33615122u: goto L5;
                case 33615158u: goto L6;
                case 33615186u: goto L7;
                case 33615232u: goto L8;
                case 33615264u: goto L9;
                case 33615300u: goto L10;
                case 33615328u: goto L11;
                case 33615356u: goto L12;
                case 33615402u: goto L13;
                case 33615404u: goto L14;
                case 33615442u: goto L16;
                case 33615446u: goto L17;
                case 33615466u: goto L18;
                case 33615532u: goto L19;
                case 33615544u: goto L20;
                case 33615550u: goto L21;
                case 33615560u: goto L22;
                case 33615564u: goto L23;
                case 33615566u: goto L24;
                case 33615578u: goto L25;
                case 33615590u: goto L26;
                case 33615596u: goto L27;
                case 33615624u: goto L30;
                case 33615628u: goto L31;
                case 33615642u: goto L32;
                case 33615646u: goto L33;
                case 33615668u: goto L34;
                case 33615680u: goto L35;
                case 33615688u: goto L36;
                case 33615690u: goto L37;
            }
            if ((r13 & ~1U) - 33614942u < 802u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200EC5C", 33615120u, r13);
            savedR14 = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, r13);
            LibRecomp.ARM9.Recomp.TailJump(ctx, savedR14, r14_at_entry);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((r13 & 1u) << 5), 255);
            return;
// Flag byte zero: the destination becomes r5-4 and four bytes are copied. They come from
// 0x020FA438 when the letter is 'A' and from 0x020FA43C (L6) otherwise, so the text again ends at
// the buffer end.
L5:
            // ldr r1, [sp, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(33615104u, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 12u);
            // sub r0, r5, #4
            ctx.R0 = ctx.R5 - 4u;
            // cmp r1, #0x41
            lhs = ctx.R1;
            rhs = 65u;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            // bne 0x0200ed36
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33615158u, true);
            } else {
            // ldr r2, =0x020fa438
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33615104u, 3, true) + CPUTiming.FetchCycles(33615136u, 11, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33615716u);
            ctx.R2 = 34579512u;
            // add sp, sp, #0x68
            ctx.R13 += 104u;
            // ldrb r1, [r2]
            ctx.R1 = Memory.Read8(ctx.R2);
            // strb r1, [r0]
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            // ldrb r1, [r2, #1]
            ctx.R1 = Memory.Read8(ctx.R2 + 1u);
            // strb r1, [r0, #1]
            Memory.Write8(ctx.R0 + 1u, (byte)ctx.R1);
            // ldrb r1, [r2, #2]
            ctx.R1 = Memory.Read8(ctx.R2 + 2u);
            // strb r1, [r0, #2]
            Memory.Write8(ctx.R0 + 2u, (byte)ctx.R1);
            // ldrb r1, [r2, #3]
            ctx.R1 = Memory.Read8(ctx.R2 + 3u);
            // strb r1, [r0, #3]
            Memory.Write8(ctx.R0 + 3u, (byte)ctx.R1);
            // pop {r3, r4, r5, r6, r7}
            r13 = ctx.R13;
            r12 = r13;
            ctx.R3 = Memory.Read32(r12);
            ctx.R4 = Memory.Read32(r12 + 4u);
            ctx.R5 = Memory.Read32(r12 + 8u);
            ctx.R6 = Memory.Read32(r12 + 12u);
            ctx.R7 = Memory.Read32(r12 + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r12, 5, false);
            ctx.R13 = r13 + 20u;
            // pop {r3}
            r13 = ctx.R13;
            r12 = r13;
            ctx.R3 = Memory.Read32(r12);
            ctx.R13 = r13 + 4u;
            // add sp, sp, #0x10
            ctx.R13 += 16u;
            // bx r3
            r13 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(r13, (r13 & 1u) != 0u);
            if ((r13 & ~1U) != r14_at_entry) {
            switch (r13 & ~1U) {
                case 33615002u: goto L0;
                case 33615040u: goto L2;
                case 33615044u: goto L3;
                case 33615090u: goto L4;
                case 33615122u: goto L5;
                case 33615158u: goto L6;
                case 33615186u: goto L7;
                case 33615232u: goto L8;
                case 33615264u: goto L9;
                case 33615300u: goto L10;
                case 33615328u: goto L11;
                case 33615356u: goto L12;
                case 33615402u: goto L13;
                case 33615404u: goto L14;
                case 33615442u: goto L16;
                case 33615446u: goto L17;
                case 33615466u: goto L18;
                case 33615532u: goto L19;
                case 33615544u: goto L20;
                case 33615550u: goto L21;
                case 33615560u: goto L22;
                case 33615564u: goto L23;
                case 33615566u: goto L24;
                case 33615578u: goto L25;
                case 33615590u: goto L26;
                case 33615596u: goto L27;
                case 33615624u: goto L30;
                case 33615628u: goto L31;
                case 33615642u: goto L32;
                case 33615646u: goto L33;
                case 33615668u: goto L34;
                case 33615680u: goto L35;
                case 33615688u: goto L36;
                case 33615690u: goto L37;
            }
            if ((r13 & ~1U) - 33614942u < 802u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200EC5C", 33615156u, r13);
            savedR14 = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, r13);
            LibRecomp.ARM9.Recomp.TailJump(ctx, savedR14, r14_at_entry);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((r13 & 1u) << 5), 255);
            return;
            }
// Four bytes from 0x020FA43C to r5-4, which is also the returned address.
L6:
            // ldr r2, =0x020fa43c
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33615136u, 5, true) + CPUTiming.FetchCycles(33615168u, 9, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33615720u);
            ctx.R2 = 34579516u;
            // add sp, sp, #0x68
            ctx.R13 += 104u;
            // ldrb r1, [r2]
            ctx.R1 = Memory.Read8(ctx.R2);
            // strb r1, [r0]
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            // ldrb r1, [r2, #1]
            ctx.R1 = Memory.Read8(ctx.R2 + 1u);
            // strb r1, [r0, #1]
            Memory.Write8(ctx.R0 + 1u, (byte)ctx.R1);
            // ldrb r1, [r2, #2]
            ctx.R1 = Memory.Read8(ctx.R2 + 2u);
            // strb r1, [r0, #2]
            Memory.Write8(ctx.R0 + 2u, (byte)ctx.R1);
            // ldrb r1, [r2, #3]
            ctx.R1 = Memory.Read8(ctx.R2 + 3u);
            // strb r1, [r0, #3]
            Memory.Write8(ctx.R0 + 3u, (byte)ctx.R1);
            // pop {r3, r4, r5, r6, r7}
            r13 = ctx.R13;
            r12 = r13;
            ctx.R3 = Memory.Read32(r12);
            ctx.R4 = Memory.Read32(r12 + 4u);
            ctx.R5 = Memory.Read32(r12 + 8u);
            ctx.R6 = Memory.Read32(r12 + 12u);
            ctx.R7 = Memory.Read32(r12 + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r12, 5, false);
            ctx.R13 = r13 + 20u;
            // pop {r3}
            r13 = ctx.R13;
            r12 = r13;
            ctx.R3 = Memory.Read32(r12);
            ctx.R13 = r13 + 4u;
            // add sp, sp, #0x10
            ctx.R13 += 16u;
            // bx r3
            r13 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(r13, (r13 & 1u) != 0u);
            if ((r13 & ~1U) != r14_at_entry) {
            switch (r13 & ~1U) {
                case 33615002u: goto L0;
                case 33615040u: goto L2;
                case 33615044u: goto L3;
                case 33615090u: goto L4;
                case 33615122u: goto L5;
                case 33615158u: goto L6;
                case 33615186u: goto L7;
                case 33615232u: goto L8;
                case 33615264u: goto L9;
                case 33615300u: goto L10;
                case 33615328u: goto L11;
                case 33615356u: goto L12;
                case 33615402u: goto L13;
                case 33615404u: goto L14;
                case 33615442u: goto L16;
                case 33615446u: goto L17;
                case 33615466u: goto L18;
                case 33615532u: goto L19;
                case 33615544u: goto L20;
                case 33615550u: goto L21;
                case 33615560u: goto L22;
                case 33615564u: goto L23;
                case 33615566u: goto L24;
                case 33615578u: goto L25;
                case 33615590u: goto L26;
                case 33615596u: goto L27;
                case 33615624u: goto L30;
                case 33615628u: goto L31;
                case 33615642u: goto L32;
                case 33615646u: goto L33;
                case 33615668u: goto L34;
                case 33615680u: goto L35;
                case 33615688u: goto L36;
                case 33615690u: goto L37;
            }
            if ((r13 & ~1U) - 33614942u < 802u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200EC5C", 33615184u, r13);
            savedR14 = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, r13);
            LibRecomp.ARM9.Recomp.TailJump(ctx, savedR14, r14_at_entry);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((r13 & 1u) << 5), 255);
            return;
// Class 'N', with the same shape as L3 but its own tables. With the flag set, five bytes go to
// r5-5 from 0x020FA440 ('A') or 0x020FA448 (L8). With the flag clear, control goes to L9 for four
// bytes.
L7:
            // ldrb r0, [r4, #4]
            Scheduler.Cycles += CPUTiming.FetchCycles(33615168u, 3, true);
            ctx.R0 = Memory.Read8(ctx.R4 + 4u);
            // cmp r0, #0
            ctx.Z = ctx.R0 == 0u;
            // beq 0x0200eda0
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33615264u, true);
                goto L9;
            }
            // ldr r1, [sp, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(33615168u, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 12u);
            // sub r0, r5, #5
            ctx.R0 = ctx.R5 - 5u;
            // cmp r1, #0x41
            lhs = ctx.R1;
            rhs = 65u;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            // bne 0x0200ed80
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33615232u, true);
            } else {
            // ldr r2, =0x020fa440
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33615200u, 16, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33615724u);
            ctx.R2 = 34579520u;
            // add sp, sp, #0x68
            ctx.R13 += 104u;
            // ldrb r1, [r2]
            ctx.R1 = Memory.Read8(ctx.R2);
            // strb r1, [r0]
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            // ldrb r1, [r2, #1]
            ctx.R1 = Memory.Read8(ctx.R2 + 1u);
            // strb r1, [r0, #1]
            Memory.Write8(ctx.R0 + 1u, (byte)ctx.R1);
            // ldrb r1, [r2, #2]
            ctx.R1 = Memory.Read8(ctx.R2 + 2u);
            // strb r1, [r0, #2]
            Memory.Write8(ctx.R0 + 2u, (byte)ctx.R1);
            // ldrb r1, [r2, #3]
            ctx.R1 = Memory.Read8(ctx.R2 + 3u);
            // strb r1, [r0, #3]
            Memory.Write8(ctx.R0 + 3u, (byte)ctx.R1);
            // ldrb r1, [r2, #4]
            ctx.R1 = Memory.Read8(ctx.R2 + 4u);
            // strb r1, [r0, #4]
            Memory.Write8(ctx.R0 + 4u, (byte)ctx.R1);
            // pop {r3, r4, r5, r6, r7}
            r13 = ctx.R13;
            r12 = r13;
            ctx.R3 = Memory.Read32(r12);
            ctx.R4 = Memory.Read32(r12 + 4u);
            ctx.R5 = Memory.Read32(r12 + 8u);
            ctx.R6 = Memory.Read32(r12 + 12u);
            ctx.R7 = Memory.Read32(r12 + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r12, 5, false);
            ctx.R13 = r13 + 20u;
            // pop {r3}
            r13 = ctx.R13;
            r12 = r13;
            ctx.R3 = Memory.Read32(r12);
            ctx.R13 = r13 + 4u;
            // add sp, sp, #0x10
            ctx.R13 += 16u;
            // bx r3
            r13 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(r13, (r13 & 1u) != 0u);
            if ((r13 & ~1U) != r14_at_entry) {
            switch (r13 & ~1U) {
                case 33615002u: goto L0;
                case 33615040u: goto L2;
                case 33615044u: goto L3;
                case 33615090u: goto L4;
                case 33615122u: goto L5;
                case 33615158u: goto L6;
                case 33615186u: goto L7;
                case 33615232u: goto L8;
                case 33615264u: goto L9;
                case 33615300u: goto L10;
                case 33615328u: goto L11;
                case 33615356u: goto L12;
                case 33615402u: goto L13;
                case 33615404u: goto L14;
                case 33615442u: goto L16;
                case 33615446u: goto L17;
                case 33615466u: goto L18;
                case 33615532u: goto L19;
                case 33615544u: goto L20;
                case 33615550u: goto L21;
                case 33615560u: goto L22;
                case 33615564u: goto L23;
                case 33615566u: goto L24;
                case 33615578u: goto L25;
                case 33615590u: goto L26;
                case 33615596u: goto L27;
                case 33615624u: goto L30;
                case 33615628u: goto L31;
                case 33615642u: goto L32;
                case 33615646u: goto L33;
                case 33615668u: goto L34;
                case 33615680u: goto L35;
                case 33615688u: goto L36;
                case 33615690u: goto L37;
            }
            if ((r13 & ~1U) - 33614942u < 802u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200EC5C", 33615230u, r13);
            savedR14 = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, r13);
            LibRecomp.ARM9.Recomp.TailJump(ctx, savedR14, r14_at_entry);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((r13 & 1u) << 5), 255);
            return;
            }
// Five bytes from 0x020FA448 to r5-5 for any letter other than 'A'.
L8:
            // ldr r2, =0x020fa448
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33615232u, 16, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33615728u);
            ctx.R2 = 34579528u;
            // add sp, sp, #0x68
            ctx.R13 += 104u;
            // ldrb r1, [r2]
            ctx.R1 = Memory.Read8(ctx.R2);
            // strb r1, [r0]
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            // ldrb r1, [r2, #1]
            ctx.R1 = Memory.Read8(ctx.R2 + 1u);
            // strb r1, [r0, #1]
            Memory.Write8(ctx.R0 + 1u, (byte)ctx.R1);
            // ldrb r1, [r2, #2]
            ctx.R1 = Memory.Read8(ctx.R2 + 2u);
            // strb r1, [r0, #2]
            Memory.Write8(ctx.R0 + 2u, (byte)ctx.R1);
            // ldrb r1, [r2, #3]
            ctx.R1 = Memory.Read8(ctx.R2 + 3u);
            // strb r1, [r0, #3]
            Memory.Write8(ctx.R0 + 3u, (byte)ctx.R1);
            // ldrb r1, [r2, #4]
            ctx.R1 = Memory.Read8(ctx.R2 + 4u);
            // strb r1, [r0, #4]
            Memory.Write8(ctx.R0 + 4u, (byte)ctx.R1);
            // pop {r3, r4, r5, r6, r7}
            r13 = ctx.R13;
            r12 = r13;
            ctx.R3 = Memory.Read32(r12);
            ctx.R4 = Memory.Read32(r12 + 4u);
            ctx.R5 = Memory.Read32(r12 + 8u);
            ctx.R6 = Memory.Read32(r12 + 12u);
            ctx.R7 = Memory.Read32(r12 + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r12, 5, false);
            ctx.R13 = r13 + 20u;
            // pop {r3}
            r13 = ctx.R13;
            r12 = r13;
            ctx.R3 = Memory.Read32(r12);
            ctx.R13 = r13 + 4u;
            // add sp, sp, #0x10
            ctx.R13 += 16u;
            // bx r3
            r13 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(r13, (r13 & 1u) != 0u);
            if ((r13 & ~1U) != r14_at_entry) {
            switch (r13 & ~1U) {
                case 33615002u: goto L0;
                case 33615040u: goto L2;
                case 33615044u: goto L3;
                case 33615090u: goto L4;
                case 33615122u: goto L5;
                case 33615158u: goto L6;
                case 33615186u: goto L7;
                case 33615232u: goto L8;
                case 33615264u: goto L9;
                case 33615300u: goto L10;
                case 33615328u: goto L11;
                case 33615356u: goto L12;
                case 33615402u: goto L13;
                case 33615404u: goto L14;
                case 33615442u: goto L16;
                case 33615446u: goto L17;
                case 33615466u: goto L18;
                case 33615532u: goto L19;
                case 33615544u: goto L20;
                case 33615550u: goto L21;
                case 33615560u: goto L22;
                case 33615564u: goto L23;
                case 33615566u: goto L24;
                case 33615578u: goto L25;
                case 33615590u: goto L26;
                case 33615596u: goto L27;
                case 33615624u: goto L30;
                case 33615628u: goto L31;
                case 33615642u: goto L32;
                case 33615646u: goto L33;
                case 33615668u: goto L34;
                case 33615680u: goto L35;
                case 33615688u: goto L36;
                case 33615690u: goto L37;
            }
            if ((r13 & ~1U) - 33614942u < 802u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200EC5C", 33615262u, r13);
            savedR14 = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, r13);
            LibRecomp.ARM9.Recomp.TailJump(ctx, savedR14, r14_at_entry);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((r13 & 1u) << 5), 255);
            return;
// Four bytes to r5-4, from 0x020FA450 when the letter is 'A', otherwise from 0x020FA454 at L10.
L9:
            // ldr r1, [sp, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(33615264u, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 12u);
            // sub r0, r5, #4
            ctx.R0 = ctx.R5 - 4u;
            // cmp r1, #0x41
            lhs = ctx.R1;
            rhs = 65u;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            // bne 0x0200edc4
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33615300u, true);
            } else {
            // ldr r2, =0x020fa450
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33615264u, 12, true) + CPUTiming.FetchCycles(33615296u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33615732u);
            ctx.R2 = 34579536u;
            // add sp, sp, #0x68
            ctx.R13 += 104u;
            // ldrb r1, [r2]
            ctx.R1 = Memory.Read8(ctx.R2);
            // strb r1, [r0]
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            // ldrb r1, [r2, #1]
            ctx.R1 = Memory.Read8(ctx.R2 + 1u);
            // strb r1, [r0, #1]
            Memory.Write8(ctx.R0 + 1u, (byte)ctx.R1);
            // ldrb r1, [r2, #2]
            ctx.R1 = Memory.Read8(ctx.R2 + 2u);
            // strb r1, [r0, #2]
            Memory.Write8(ctx.R0 + 2u, (byte)ctx.R1);
            // ldrb r1, [r2, #3]
            ctx.R1 = Memory.Read8(ctx.R2 + 3u);
            // strb r1, [r0, #3]
            Memory.Write8(ctx.R0 + 3u, (byte)ctx.R1);
            // pop {r3, r4, r5, r6, r7}
            r13 = ctx.R13;
            r12 = r13;
            ctx.R3 = Memory.Read32(r12);
            ctx.R4 = Memory.Read32(r12 + 4u);
            ctx.R5 = Memory.Read32(r12 + 8u);
            ctx.R6 = Memory.Read32(r12 + 12u);
            ctx.R7 = Memory.Read32(r12 + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r12, 5, false);
            ctx.R13 = r13 + 20u;
            // pop {r3}
            r13 = ctx.R13;
            r12 = r13;
            ctx.R3 = Memory.Read32(r12);
            ctx.R13 = r13 + 4u;
            // add sp, sp, #0x10
            ctx.R13 += 16u;
            // bx r3
            r13 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(r13, (r13 & 1u) != 0u);
            if ((r13 & ~1U) != r14_at_entry) {
            switch (r13 & ~1U) {
                case 33615002u: goto L0;
                case 33615040u: goto L2;
                case 33615044u: goto L3;
                case 33615090u: goto L4;
                case 33615122u: goto L5;
                case 33615158u: goto L6;
                case 33615186u: goto L7;
                case 33615232u: goto L8;
                case 33615264u: goto L9;
                case 33615300u: goto L10;
                case 33615328u: goto L11;
                case 33615356u: goto L12;
                case 33615402u: goto L13;
                case 33615404u: goto L14;
                case 33615442u: goto L16;
                case 33615446u: goto L17;
                case 33615466u: goto L18;
                case 33615532u: goto L19;
                case 33615544u: goto L20;
                case 33615550u: goto L21;
                case 33615560u: goto L22;
                case 33615564u: goto L23;
                case 33615566u: goto L24;
                case 33615578u: goto L25;
                case 33615590u: goto L26;
                case 33615596u: goto L27;
                case 33615624u: goto L30;
                case 33615628u: goto L31;
                case 33615642u: goto L32;
                case 33615646u: goto L33;
                case 33615668u: goto L34;
                case 33615680u: goto L35;
                case 33615688u: goto L36;
                case 33615690u: goto L37;
            }
            if ((r13 & ~1U) - 33614942u < 802u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200EC5C", 33615298u, r13);
            savedR14 = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, r13);
            LibRecomp.ARM9.Recomp.TailJump(ctx, savedR14, r14_at_entry);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((r13 & 1u) << 5), 255);
            return;
            }
// Four bytes from 0x020FA454; r0 still holds r5-4 from L9 and is returned.
L10:
            // ldr r2, =0x020fa454
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33615296u, 14, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33615736u);
            ctx.R2 = 34579540u;
            // add sp, sp, #0x68
            ctx.R13 += 104u;
            // ldrb r1, [r2]
            ctx.R1 = Memory.Read8(ctx.R2);
            // strb r1, [r0]
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            // ldrb r1, [r2, #1]
            ctx.R1 = Memory.Read8(ctx.R2 + 1u);
            // strb r1, [r0, #1]
            Memory.Write8(ctx.R0 + 1u, (byte)ctx.R1);
            // ldrb r1, [r2, #2]
            ctx.R1 = Memory.Read8(ctx.R2 + 2u);
            // strb r1, [r0, #2]
            Memory.Write8(ctx.R0 + 2u, (byte)ctx.R1);
            // ldrb r1, [r2, #3]
            ctx.R1 = Memory.Read8(ctx.R2 + 3u);
            // strb r1, [r0, #3]
            Memory.Write8(ctx.R0 + 3u, (byte)ctx.R1);
            // pop {r3, r4, r5, r6, r7}
            r13 = ctx.R13;
            r12 = r13;
            ctx.R3 = Memory.Read32(r12);
            ctx.R4 = Memory.Read32(r12 + 4u);
            ctx.R5 = Memory.Read32(r12 + 8u);
            ctx.R6 = Memory.Read32(r12 + 12u);
            ctx.R7 = Memory.Read32(r12 + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r12, 5, false);
            ctx.R13 = r13 + 20u;
            // pop {r3}
            r13 = ctx.R13;
            r12 = r13;
            ctx.R3 = Memory.Read32(r12);
            ctx.R13 = r13 + 4u;
            // add sp, sp, #0x10
            ctx.R13 += 16u;
            // bx r3
            r13 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(r13, (r13 & 1u) != 0u);
            if ((r13 & ~1U) != r14_at_entry) {
            switch (r13 & ~1U) {
                case 33615002u: goto L0;
                case 33615040u: goto L2;
                case 33615044u: goto L3;
                case 33615090u: goto L4;
                case 33615122u: goto L5;
                case 33615158u: goto L6;
                case 33615186u: goto L7;
                case 33615232u: goto L8;
                case 33615264u: goto L9;
                case 33615300u: goto L10;
                case 33615328u: goto L11;
                case 33615356u: goto L12;
                case 33615402u: goto L13;
                case 33615404u: goto L14;
                case 33615442u: goto L16;
                case 33615446u: goto L17;
                case 33615466u: goto L18;
                case 33615532u: goto L19;
                case 33615544u: goto L20;
                case 33615550u: goto L21;
                case 33615560u: goto L22;
                case 33615564u: goto L23;
                case 33615566u: goto L24;
                case 33615578u: goto L25;
                case 33615590u: goto L26;
                case 33615596u: goto L27;
                case 33615624u: goto L30;
                case 33615628u: goto L31;
                case 33615642u: goto L32;
                case 33615646u: goto L33;
                case 33615668u: goto L34;
                case 33615680u: goto L35;
                case 33615688u: goto L36;
                case 33615690u: goto L37;
            }
            if ((r13 & ~1U) - 33614942u < 802u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200EC5C", 33615326u, r13);
            savedR14 = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, r13);
            LibRecomp.ARM9.Recomp.TailJump(ctx, savedR14, r14_at_entry);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((r13 & 1u) << 5), 255);
            return;
// General path. The 16 bytes at sp+0x58 to 0x67 are filled as the parameter block for
// FUN_0200E8A4. Bytes 0 and 1 are 1, bytes 2 to 4 are 0 and byte 5 is 100. The word at offset 8 is
// 0 and the word at offset 12 is 1; bytes 6 and 7 are not written here.
L11:
            // mov r2, #1
            Scheduler.Cycles += CPUTiming.FetchCycles(33615328u, 14, true);
            // r2 is 1 for the first three stores, including the word at sp+0x64, and becomes 100
            // only for byte 5, so the store order matters.
            ctx.R2 = 1u;
            // add r1, sp, #0x58
            ctx.R1 = ctx.R13 + 88u;
            // mov r0, #0
            ctx.R0 = 0u;
            // strb r2, [r1]
            Memory.Write8(ctx.R1, (byte)ctx.R2);
            // strb r2, [r1, #1]
            Memory.Write8(ctx.R1 + 1u, (byte)ctx.R2);
            // str r2, [sp, #0x64]
            Memory.Write32(ctx.R13 + 100u, ctx.R2);
            // mov r2, #0x64
            ctx.R2 = 100u;
            // strb r0, [r1, #2]
            Memory.Write8(ctx.R1 + 2u, (byte)ctx.R0);
            // strb r0, [r1, #3]
            Memory.Write8(ctx.R1 + 3u, (byte)ctx.R0);
            // strb r0, [r1, #4]
            Memory.Write8(ctx.R1 + 4u, (byte)ctx.R0);
            // strb r2, [r1, #5]
            Memory.Write8(ctx.R1 + 5u, (byte)ctx.R2);
            // str r0, [sp, #0x60]
            Memory.Write32(ctx.R13 + 96u, ctx.R0);
            // add r6, sp, #0x80
            ctx.R6 = ctx.R13 + 128u;
            // mov r1, #7
            ctx.R1 = 7u;
// Reverses the eight bytes of the saved r0:r1 at sp+0x80 in place, swapping byte i with byte 7-i
// for i = 0 to 3. Afterwards byte 0 is the top byte of r1 and byte 7 is the bottom byte of r0. The
// value then reads most significant byte first, and bit n counted from the top sits in byte n>>3.
L12:
            // sub r3, r1, r0
            Scheduler.Cycles += CPUTiming.FetchCycles(33615328u, 2, true) + CPUTiming.FetchCycles(33615360u, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33615356u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33615356u);
            // r3 = 7-i is the mirror index, and r4 and r2 hold the two bytes being exchanged.
            // Trace: i = 0 swaps sp+0x80 with sp+0x87, i = 3 swaps sp+0x83 with sp+0x84, and i = 4
            // ends the loop.
            ctx.R3 = ctx.R1 - ctx.R0;
            // ldrb r4, [r6, r0]
            ctx.R4 = Memory.Read8(ctx.R6 + ctx.R0);
            // ldrb r2, [r6, r3]
            ctx.R2 = Memory.Read8(ctx.R6 + ctx.R3);
            // strb r2, [r6, r0]
            Memory.Write8(ctx.R6 + ctx.R0, (byte)ctx.R2);
            // add r0, r0, #1
            ctx.R0 += 1u;
            // strb r4, [r6, r3]
            Memory.Write8(ctx.R6 + ctx.R3, (byte)ctx.R4);
            // cmp r0, #4
            lhs = ctx.R0;
            // Signed test for i < 4 through N != V. i runs 1 to 4 after the increment, so the loop
            // stops after four swaps.
            rhs = 4u;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            // blt 0x0200edfc
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33615356u, true);
                goto L12;
            }
            // add r0, sp, #0x80
            Scheduler.Cycles += CPUTiming.FetchCycles(33615360u, 10, true) + CPUTiming.FetchCycles(33615392u, 2, true);
            // Extracts the 11-bit exponent field. Byte 0 shifted left by 25 loses its top (sign)
            // bit, byte 1 shifted by 17 sits just below it, and >> 21 keeps the top 11 bits. Trace
            // for 1.0, where r1 = 0x3FF00000: bytes 0x3F and 0xF0 give 0x7E000000 | 0x01E00000 =
            // 0x7FE00000, and >> 21 yields 0x3FF = 1023.
            ctx.R0 = ctx.R13 + 128u;
            // ldrb r0, [r0]
            ctx.R0 = Memory.Read8(ctx.R0);
            // lsl r1, r0, #0x19
            ctx.R1 = ctx.R0 << 25;
            // add r0, sp, #0x80
            ctx.R0 = ctx.R13 + 128u;
            // add r0, #1
            ctx.R0 = ctx.R0 + 1u;
            // ldrb r0, [r0]
            ctx.R0 = Memory.Read8(ctx.R0);
            // lsl r0, r0, #0x11
            ctx.R0 = ctx.R0 << 17;
            // orr r0, r1
            ctx.R0 = ctx.R0 | ctx.R1;
            // lsr r1, r0, #0x15
            ctx.R1 = ctx.R0 >> 21;
            // ldr r0, =0x7ff
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33615740u);
            // The masked field already fits in 11 bits. The and also sets Z for the zero-exponent
            // test, and the same 0x7FF is reused below to derive the bias.
            ctx.R0 = 2047u;
            // and r1, r0
            result = ctx.R1 & ctx.R0;
            ctx.Z = result == 0u;
            ctx.R1 = result;
            // beq 0x0200ee2a
            if (ctx.Z) {
                // Exponent field zero: r6 becomes 0 at L13 instead of having the bias subtracted.
                Scheduler.Cycles += CPUTiming.JumpCycles(33615402u, true);
            } else {
            // asr r0, r0, #1
            Scheduler.Cycles += CPUTiming.FetchCycles(33615392u, 3, true);
            // asr of 2047 by 1 gives the bias 1023, and r6 becomes field minus 1023. Trace: 1.0
            // gives 0. For -2.0 (r1 = 0xC0000000, field 1024) it gives 1, since the sign bit was
            // shifted out. A field of 1 gives -1022 as a two's-complement word.
            ctx.R0 = ctx.R0 >> 1;
            // sub r6, r1, r0
            ctx.R6 = ctx.R1 - ctx.R0;
            // b 0x0200ee2c
            Scheduler.Cycles += CPUTiming.JumpCycles(33615404u, true);
            goto L14;
            }
L13:
            // mov r6, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(33615392u, 1, true);
            ctx.R6 = 0u;
// Passes the 16-byte block by value the way the ARM procedure call standard passes a 16-byte
// aggregate: bytes 0 to 7 in r2:r3 and bytes 8 to 15 on the stack at sp. Copying the block to sp-8
// puts its second half exactly at sp through sp+7. The ldmia from sp-8 then loads the first half.
L14:
            // sub r4, sp, #8
            Scheduler.Cycles += 3 + CPUTiming.FetchCycles(33615392u, 10, true) + CPUTiming.FetchCycles(33615424u, 3, true);
            ctx.R4 = ctx.R13;
            ctx.R4 = ctx.R4 - 8u;
            // add r3, sp, #0x58
            ctx.R3 = ctx.R13 + 88u;
            // add r2, r4, #0
            ctx.R2 = ctx.R4;
            // ldmia r3!, {r0, r1}
            r12 = ctx.R3;
            ctx.R0 = Memory.Read32(r12);
            ctx.R1 = Memory.Read32(r12 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r12, 2, false);
            // ldmia and stmia with writeback advance r3 and r2 by 8 per pair, so two load/store
            // pairs move all 16 bytes.
            ctx.R3 = r12 + 8u;
            // stmia r2!, {r0, r1}
            r12 = ctx.R2;
            Memory.Write32(r12, ctx.R0);
            Memory.Write32(r12 + 4u, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r12, 2, true);
            ctx.R2 = r12 + 8u;
            // ldmia r3!, {r0, r1}
            r12 = ctx.R3;
            ctx.R0 = Memory.Read32(r12);
            ctx.R1 = Memory.Read32(r12 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r12, 2, false);
            ctx.R3 = r12 + 8u;
            // stmia r2!, {r0, r1}
            r12 = ctx.R2;
            Memory.Write32(r12, ctx.R0);
            Memory.Write32(r12 + 4u, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r12, 2, true);
            ctx.R2 = r12 + 8u;
            // mov r0, r6
            ctx.R0 = ctx.R6;
            // add r1, r5, #0
            lhs = ctx.R5;
            rhs = 0u;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            // r1 gets the buffer end from r5 as the call's second argument; r0 already holds the
            // unbiased exponent from r6.
            ctx.R1 = result;
            // ldmia r4!, {r2, r3}
            r12 = ctx.R4;
            ctx.R2 = Memory.Read32(r12);
            ctx.R3 = Memory.Read32(r12 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r12, 2, false);
            // After this ldmia, r4 is back to sp, and r2:r3 hold block bytes 0 to 7.
            ctx.R4 = r12 + 8u;
            // bl 0x0200e8a4
            Scheduler.Cycles += CPUTiming.JumpCycles(33613988u, true);
            // Return address 33615430 with the Thumb bit set. The unwinding check below follows
            // the same rule as after FUN_02012B74.
            ctx.R14 = 33615431u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33615430u);
            Funcs.FUN_0200E8A4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33615430u)) return;
// The r0 returned by FUN_0200E8A4 is treated as the leftmost character already written. 'p' or 'P'
// goes one byte before it, and from here on r4 tracks the current leftmost character.
L15:
            // ldr r1, [sp, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(33615424u, 3, true);
            ctx.R1 = Loads.Word(ctx.R13 + 12u);
            // cmp r1, #0x61
            result = ctx.R1 - 97u;
            ctx.Z = result == 0u;
            // bne 0x0200ee52
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33615442u, true);
            } else {
            // sub r4, r0, #1
            Scheduler.Cycles += CPUTiming.FetchCycles(33615424u, 3, true);
            // Letter 'a': 0x70 'p'.
            ctx.R4 = ctx.R0 - 1u;
            // mov r0, #0x70
            ctx.R0 = 112u;
            // b 0x0200ee56
            Scheduler.Cycles += CPUTiming.JumpCycles(33615446u, true);
            goto L17;
            }
L16:
            // sub r4, r0, #1
            Scheduler.Cycles += CPUTiming.FetchCycles(33615424u, 2, true);
            // Any other letter, including 'A': 0x50 'P'.
            ctx.R4 = ctx.R0 - 1u;
            // mov r0, #0x50
            ctx.R0 = 80u;
L17:
            // strb r0, [r4]
            Scheduler.Cycles += CPUTiming.FetchCycles(33615424u, 5, true) + CPUTiming.FetchCycles(33615456u, 2, true);
            Memory.Write8(ctx.R4, (byte)ctx.R0);
            // ldr r0, [sp, #8]
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            // lsl r5, r0, #2
            ctx.R5 = ctx.R0 << 2;
            // add r5, #0xb
            ctx.R5 = ctx.R5 + 11u;
            // mov r7, r0
            ctx.R7 = ctx.R0;
            // cmp r0, #1
            lhs = ctx.R0;
            // r5 = count*4 + 11 is the bit index, counted from the top of the reversed bytes, of
            // the last bit of the final hex digit; r7 counts the digits still to write. Trace: a
            // count of 1 gives 15, the low nibble of byte 1, which holds the top four fraction
            // bits. A count below 1 (signed) skips to L25.
            rhs = 1u;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            // blt 0x0200eeda
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33615578u, true);
                goto L25;
            }
            // mov r0, #7
            Scheduler.Cycles += CPUTiming.FetchCycles(33615456u, 3, true);
            // 7 is kept both in r12 and at sp+0x20 as the mask that bic uses to round a bit index
            // down to the start of its byte.
            ctx.R0 = 7u;
            // mov r12, r0
            ctx.R12 = ctx.R0;
            // str r0, [sp, #0x20]
            Memory.Write32(ctx.R13 + 32u, ctx.R0);
// Writes one hex digit per pass, from the last digit back to the first, each stored one byte left
// of the previous. An index of 64 or more is past the 64 stored bits, so that digit is '0' (L23).
// A count of 14 gives r5 = 67 and makes the last digit a padding zero.
L18:
            // cmp r5, #0x40
            Scheduler.Cycles += CPUTiming.FetchCycles(33615456u, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33615466u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33615466u);
            lhs = ctx.R5;
            rhs = 64u;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            // bge 0x0200eecc
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33615564u, true);
                goto L23;
            }
            // asr r0, r5, #3
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33615456u, 9, true) + CPUTiming.FetchCycles(33615488u, 14, true);
            // The byte index r5>>3 lies in 0 to 7 because r5 < 64 here, and sp+0x28 keeps that
            // byte's address. r2 = 7 - (r5 & 7) is the right shift that brings bit r5 to bit 0.
            // Since r5 is count*4 + 11 minus multiples of 4, r5 & 7 is 7 or 3, so r2 is 0 or 4.
            ctx.R0 = (uint)((int)ctx.R5 >> 3);
            // add r1, sp, #0x80
            ctx.R1 = ctx.R13 + 128u;
            // add r1, r1, r0
            ctx.R1 = ctx.R1 + ctx.R0;
            // str r1, [sp, #0x28]
            Memory.Write32(ctx.R13 + 40u, ctx.R1);
            // mov r1, #7
            ctx.R1 = 7u;
            // mov r2, r5
            ctx.R2 = ctx.R5;
            // and r2, r1
            ctx.R2 = ctx.R2 & ctx.R1;
            // sub r2, r1, r2
            ctx.R2 = ctx.R1 - ctx.R2;
            // add r1, sp, #0x80
            ctx.R1 = ctx.R13 + 128u;
            // ldrb r0, [r1, r0]
            ctx.R0 = Memory.Read8(ctx.R1 + ctx.R0);
            // add r6, r5, #0
            lhs = ctx.R5;
            // r6 = r5 with its low three bits cleared is the start of the digit's byte. sp+0x24
            // gets r5-4 with the same bits cleared, which is the start of the byte holding the bit
            // just before this digit.
            rhs = 0u;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.R6 = result;
            // ldr r1, [sp, #0x20]
            ctx.R1 = Loads.Word(ctx.R13 + 32u);
            // asr r0, r2
            ctx.R0 = LibRecomp.Shifter.ASR(ctx.R0, ctx.R2 & 255u);
            // lsl r0, r0, #0x18
            ctx.R0 = ctx.R0 << 24;
            // lsr r3, r0, #0x18
            ctx.R3 = ctx.R0 >> 24;
            // mov r0, r12
            ctx.R0 = ctx.R12;
            // bic r6, r0
            ctx.R6 = ctx.R6 & ~ctx.R0;
            // sub r0, r5, #4
            ctx.R0 = ctx.R5 - 4u;
            // str r0, [sp, #0x24]
            Memory.Write32(ctx.R13 + 36u, ctx.R0);
            // bic r0, r1
            ctx.R0 = ctx.R0 & ~ctx.R1;
            // str r0, [sp, #0x24]
            Memory.Write32(ctx.R13 + 36u, ctx.R0);
            // cmp r6, r0
            result = ctx.R6 - ctx.R0;
            // When the two starts are equal, the digit's byte is used alone. Trace r5 = 15: both
            // starts are 8, r2 = 0, and r3 = byte 1, whose low nibble is the digit. Trace r5 = 19:
            // the starts are 16 and 8, so the previous byte is merged in.
            ctx.Z = result == 0u;
            // beq 0x0200eeac
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33615532u, true);
            } else {
            // ldr r0, [sp, #0x28]
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33615488u, 2, true) + CPUTiming.FetchCycles(33615520u, 6, true);
            // Merge step: the preceding byte is shifted left by 8 and then right by r2, and its
            // low 8 bits are or-ed into r3. With r5 = 19, r2 = 4 and r3 = byte 2 >> 4. The merged
            // bits land at bits 4 to 7, which the 0xF mask at L19 removes.
            ctx.R0 = Loads.Word(ctx.R13 + 40u);
            // sub r0, #1
            ctx.R0 = ctx.R0 - 1u;
            // ldrb r0, [r0]
            ctx.R0 = Memory.Read8(ctx.R0);
            // lsl r0, r0, #8
            result = ctx.R0 << 8;
            ctx.C = (ctx.R0 & 16777216u) != 0u;
            ctx.R0 = result;
            // asr r0, r2
            ctx.R0 = LibRecomp.Shifter.ASR(ctx.R0, ctx.R2 & 255u);
            // lsl r0, r0, #0x18
            ctx.R0 = ctx.R0 << 24;
            // lsr r0, r0, #0x18
            ctx.R0 = ctx.R0 >> 24;
            // orr r3, r0
            ctx.R3 = ctx.R3 | ctx.R0;
            }
// The low nibble of r3 is the digit value 0 to 15. An unsigned compare with 10 sends 10 to 15 to
// L21 for letters, and 0 to 9 become 0x30 plus the value, so 7 becomes '7'.
L19:
            // mov r0, #0xf
            Scheduler.Cycles += CPUTiming.FetchCycles(33615520u, 5, true);
            ctx.R0 = 15u;
            // mov r1, r3
            ctx.R1 = ctx.R3;
            // and r1, r0
            ctx.R1 = ctx.R1 & ctx.R0;
            // cmp r1, #0xa
            lhs = ctx.R1;
            rhs = 10u;
            ctx.C = lhs >= rhs;
            // bhs 0x0200eebe
            if (ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33615550u, true);
                goto L21;
            }
            // add r1, #0x30
            Scheduler.Cycles += CPUTiming.FetchCycles(33615520u, 1, true);
            ctx.R1 = ctx.R1 + 48u;
// Join point for all three digit cases. Only the low 8 bits of the character code are kept in r3
// for the store at L24.
L20:
            // lsl r0, r1, #0x18
            Scheduler.Cycles += CPUTiming.FetchCycles(33615520u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33615544u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33615544u);
            ctx.R0 = ctx.R1 << 24;
            // lsr r3, r0, #0x18
            ctx.R3 = ctx.R0 >> 24;
            // b 0x0200eece
            Scheduler.Cycles += CPUTiming.JumpCycles(33615566u, true);
            goto L24;
// For digits 10 to 15, the letter case follows the 'a' test. Adding 0x57 maps 10 to 0x61 'a' and
// 15 to 0x66 'f'. L22 adds 0x37 for any other letter, mapping 10 to 0x41 'A'.
L21:
            // ldr r0, [sp, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(33615520u, 1, true) + CPUTiming.FetchCycles(33615552u, 2, true);
            ctx.R0 = Loads.Word(ctx.R13 + 12u);
            // cmp r0, #0x61
            result = ctx.R0 - 97u;
            ctx.Z = result == 0u;
            // bne 0x0200eec8
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33615560u, true);
            } else {
            // add r1, #0x57
            Scheduler.Cycles += CPUTiming.FetchCycles(33615552u, 2, true);
            ctx.R1 = ctx.R1 + 87u;
            // b 0x0200eeb8
            Scheduler.Cycles += CPUTiming.JumpCycles(33615544u, true);
            goto L20;
            }
L22:
            // add r1, #0x37
            Scheduler.Cycles += CPUTiming.FetchCycles(33615552u, 2, true);
            ctx.R1 = ctx.R1 + 55u;
            // b 0x0200eeb8
            Scheduler.Cycles += CPUTiming.JumpCycles(33615544u, true);
            goto L20;
// Digit position past the 64 stored bits: writes '0'.
L23:
            // mov r3, #0x30
            Scheduler.Cycles += CPUTiming.FetchCycles(33615552u, 1, true);
            ctx.R3 = 48u;
// Moves the write pointer one byte left, counts one digit done, moves the bit index up by one hex
// digit, and stores the character. The loop repeats while r7 is still 1 or more (signed), so a
// count of n stores n characters.
L24:
            // sub r4, #1
            Scheduler.Cycles += CPUTiming.FetchCycles(33615552u, 6, true);
            ctx.R4 = ctx.R4 - 1u;
            // sub r7, r7, #1
            ctx.R7 = ctx.R7 - 1u;
            // sub r5, #4
            ctx.R5 = ctx.R5 - 4u;
            // strb r3, [r4]
            Memory.Write8(ctx.R4, (byte)ctx.R3);
            // cmp r7, #1
            lhs = ctx.R7;
            rhs = 1u;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            // bge 0x0200ee6a
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33615466u, true);
                goto L18;
            }
// Point decision. A nonzero count, including a negative one, writes '.'. A zero count writes it
// only when the flag byte at sp+0x10 is nonzero; otherwise control reaches L27 with no point.
L25:
            // ldr r0, [sp, #8]
            Scheduler.Cycles += CPUTiming.FetchCycles(33615552u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            // cmp r0, #0
            ctx.Z = ctx.R0 == 0u;
            // bne 0x0200eee6
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33615590u, true);
            } else {
            // ldr r0, [sp, #0x10]
            Scheduler.Cycles += CPUTiming.FetchCycles(33615584u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 16u);
            // cmp r0, #0
            lhs = ctx.R0;
            rhs = 0u;
            result = lhs - rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            // beq 0x0200eeec
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33615596u, true);
                goto L27;
            }
            }
// Stores 0x2E '.' just left of the digits.
L26:
            // sub r4, r4, #1
            Scheduler.Cycles += CPUTiming.FetchCycles(33615584u, 3, true);
            lhs = ctx.R4;
            rhs = 1u;
            result = lhs - rhs;
            ctx.C = lhs >= rhs;
            ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            ctx.R4 = result;
            // mov r0, #0x2e
            result = 46u;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.R0 = result;
            // strb r0, [r4]
            Memory.Write8(ctx.R4, (byte)ctx.R0);
// Gives FUN_02016CE0 the value from the copies at sp+0x18 and sp+0x1c, which keep the original
// word order. The bytes at sp+0x80 were reversed by L12 and no longer match r0:r1.
L27:
            // ldr r0, [sp, #0x18]
            Scheduler.Cycles += CPUTiming.FetchCycles(33615584u, 4, true);
            ctx.R0 = Loads.Word(ctx.R13 + 24u);
            // ldr r1, [sp, #0x1c]
            ctx.R1 = Loads.Word(ctx.R13 + 28u);
            // bl 0x02016ce0
            Scheduler.Cycles += CPUTiming.JumpCycles(33647840u, true);
            ctx.R14 = 33615605u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33615604u);
            Funcs.FUN_02016CE0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33615604u)) return;
// The r0:r1 pair returned by FUN_02016CE0 moves to r2:r3 while r0:r1 become zero. FUN_02018098
// therefore receives zero as its first pair and that result as its second.
L28:
            // mov r2, r0
            Scheduler.Cycles += CPUTiming.FetchCycles(33615584u, 6, true);
            ctx.R2 = ctx.R0;
            // add r3, r1, #0
            lhs = ctx.R1;
            rhs = 0u;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R3 = result;
            // mov r0, #0
            ctx.R0 = 0u;
            // mov r1, #0
            result = 0u;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.R1 = result;
            // bl 0x02018098
            Scheduler.Cycles += CPUTiming.JumpCycles(33652888u, false);
            // Return address 33615616 with the Thumb bit set. The jump cost above is charged with
            // false, where the other fixed calls here pass true; in the bx exits this flag is bit
            // 0 of the target.
            ctx.R14 = 33615617u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33615616u);
            Funcs.FUN_02018098(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33615616u)) return;
// The leading digit comes from the Z flag as FUN_02018098 leaves it: Z set writes 0x30 '0' at L30,
// and Z clear writes 0x31 '1'. No compare runs between the call and this test.
L29:
            // beq 0x0200ef08
            Scheduler.Cycles += CPUTiming.FetchCycles(33615616u, 1, true);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33615624u, true);
            } else {
            // sub r4, #1
            Scheduler.Cycles += CPUTiming.FetchCycles(33615616u, 3, true);
            ctx.R4 = ctx.R4 - 1u;
            // mov r0, #0x31
            ctx.R0 = 49u;
            // b 0x0200ef0c
            Scheduler.Cycles += CPUTiming.JumpCycles(33615628u, true);
            goto L31;
            }
L30:
            // sub r4, #1
            Scheduler.Cycles += CPUTiming.FetchCycles(33615616u, 2, true);
            ctx.R4 = ctx.R4 - 1u;
            // mov r0, #0x30
            ctx.R0 = 48u;
// Stores the leading digit, then picks 0x78 'x' when the letter is 'a' and 0x58 'X' otherwise
// (L32).
L31:
            // strb r0, [r4]
            Scheduler.Cycles += CPUTiming.FetchCycles(33615616u, 4, true);
            Memory.Write8(ctx.R4, (byte)ctx.R0);
            // ldr r0, [sp, #0xc]
            ctx.R0 = Loads.Word(ctx.R13 + 12u);
            // cmp r0, #0x61
            result = ctx.R0 - 97u;
            ctx.Z = result == 0u;
            // bne 0x0200ef1a
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33615642u, true);
            } else {
            // sub r4, #1
            Scheduler.Cycles += CPUTiming.FetchCycles(33615616u, 3, true);
            ctx.R4 = ctx.R4 - 1u;
            // mov r0, #0x78
            ctx.R0 = 120u;
            // b 0x0200ef1e
            Scheduler.Cycles += CPUTiming.JumpCycles(33615646u, true);
            goto L33;
            }
L32:
            // sub r4, #1
            Scheduler.Cycles += CPUTiming.FetchCycles(33615616u, 2, true);
            ctx.R4 = ctx.R4 - 1u;
            // mov r0, #0x58
            ctx.R0 = 88u;
L33:
            // strb r0, [r4]
            Scheduler.Cycles += CPUTiming.FetchCycles(33615616u, 1, true) + CPUTiming.FetchCycles(33615648u, 7, true);
            // Stores the 'x' or 'X', then a 0x30 '0' to its left. It then checks byte 4 of the
            // block from FUN_02012B74: a nonzero value adds 0x2D '-' and skips the sign-mode byte
            // entirely.
            Memory.Write8(ctx.R4, (byte)ctx.R0);
            // sub r4, r4, #1
            ctx.R4 = ctx.R4 - 1u;
            // mov r0, #0x30
            ctx.R0 = 48u;
            // strb r0, [r4]
            Memory.Write8(ctx.R4, (byte)ctx.R0);
            // add r0, sp, #0x2c
            ctx.R0 = ctx.R13 + 44u;
            // ldrb r0, [r0, #4]
            ctx.R0 = Memory.Read8(ctx.R0 + 4u);
            // cmp r0, #0
            ctx.Z = ctx.R0 == 0u;
            // beq 0x0200ef34
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33615668u, true);
            } else {
            // sub r4, r4, #1
            Scheduler.Cycles += CPUTiming.FetchCycles(33615648u, 3, true);
            ctx.R4 = ctx.R4 - 1u;
            // mov r0, #0x2d
            ctx.R0 = 45u;
            // b 0x0200ef48
            Scheduler.Cycles += CPUTiming.JumpCycles(33615688u, true);
            goto L36;
            }
// Not flagged negative: a sign-mode byte of 1 adds 0x2B '+'. L35 checks for 2, which adds 0x20 '
// ', and any other value goes to L37 with no prefix.
L34:
            // ldr r0, [sp, #0x14]
            Scheduler.Cycles += CPUTiming.FetchCycles(33615648u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 20u);
            // cmp r0, #1
            result = ctx.R0 - 1u;
            ctx.Z = result == 0u;
            // bne 0x0200ef40
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33615680u, true);
            } else {
            // sub r4, r4, #1
            Scheduler.Cycles += CPUTiming.FetchCycles(33615648u, 3, true);
            ctx.R4 = ctx.R4 - 1u;
            // mov r0, #0x2b
            ctx.R0 = 43u;
            // b 0x0200ef48
            Scheduler.Cycles += CPUTiming.JumpCycles(33615688u, true);
            goto L36;
            }
L35:
            // cmp r0, #2
            Scheduler.Cycles += CPUTiming.FetchCycles(33615680u, 2, true);
            result = ctx.R0 - 2u;
            ctx.Z = result == 0u;
            // bne 0x0200ef4a
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33615690u, true);
                goto L37;
            }
            // sub r4, r4, #1
            Scheduler.Cycles += CPUTiming.FetchCycles(33615680u, 2, true);
            ctx.R4 = ctx.R4 - 1u;
            // mov r0, #0x20
            ctx.R0 = 32u;
// A single store for whichever prefix was chosen; r4 was already moved one byte left.
L36:
            // strb r0, [r4]
            Scheduler.Cycles += CPUTiming.FetchCycles(33615680u, 1, true);
            Memory.Write8(ctx.R4, (byte)ctx.R0);
// r4, the leftmost character written, becomes the return value. Trace with count 1, point flag
// clear, sign-mode 0 and byte 4 zero: the characters added left of the FUN_0200E8A4 text are '0',
// 'x', the leading digit, '.', one digit and 'p'. So r0 ends 6 bytes before the address that call
// returned.
L37:
            // add r0, r4, #0
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33615680u, 6, true);
            lhs = ctx.R4;
            rhs = 0u;
            result = lhs + rhs;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            // add sp, sp, #0x68
            ctx.R13 += 104u;
            // pop {r3, r4, r5, r6, r7}
            r13 = ctx.R13;
            r12 = r13;
            ctx.R3 = Memory.Read32(r12);
            ctx.R4 = Memory.Read32(r12 + 4u);
            ctx.R5 = Memory.Read32(r12 + 8u);
            ctx.R6 = Memory.Read32(r12 + 12u);
            ctx.R7 = Memory.Read32(r12 + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r12, 5, false);
            ctx.R13 = r13 + 20u;
            // pop {r3}
            r13 = ctx.R13;
            r12 = r13;
            ctx.R3 = Memory.Read32(r12);
            ctx.R13 = r13 + 4u;
            // add sp, sp, #0x10
            ctx.R13 += 16u;
            // bx r3
            r13 = ctx.R3;
            // Final exit, with the same dispatch as the earlier ones and its own JumpError tag.
            Scheduler.Cycles += CPUTiming.JumpCycles(r13, (r13 & 1u) != 0u);
            if ((r13 & ~1U) != r14_at_entry) {
            switch (r13 & ~1U) {
                case 33615002u: goto L0;
                case 33615040u: goto L2;
                case 33615044u: goto L3;
                case 33615090u: goto L4;
                case 33615122u: goto L5;
                case 33615158u: goto L6;
                case 33615186u: goto L7;
                case 33615232u: goto L8;
                case 33615264u: goto L9;
                case 33615300u: goto L10;
                case 33615328u: goto L11;
                case 33615356u: goto L12;
                case 33615402u: goto L13;
                case 33615404u: goto L14;
                case 33615442u: goto L16;
                case 33615446u: goto L17;
                case 33615466u: goto L18;
                case 33615532u: goto L19;
                case 33615544u: goto L20;
                case 33615550u: goto L21;
                case 33615560u: goto L22;
                case 33615564u: goto L23;
                case 33615566u: goto L24;
                case 33615578u: goto L25;
                case 33615590u: goto L26;
                case 33615596u: goto L27;
                case 33615624u: goto L30;
                case 33615628u: goto L31;
                case 33615642u: goto L32;
                case 33615646u: goto L33;
                case 33615668u: goto L34;
                case 33615680u: goto L35;
                case 33615688u: goto L36;
                case 33615690u: goto L37;
            }
            if ((r13 & ~1U) - 33614942u < 802u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200EC5C", 33615700u, r13);
            savedR14 = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, r13);
            LibRecomp.ARM9.Recomp.TailJump(ctx, savedR14, r14_at_entry);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((r13 & 1u) << 5), 255);
        }
    }
}
