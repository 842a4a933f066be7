/*
 * Two ARM9 routines run on a shared RecompContext. Memory is reached through Memory and Loads, and
 * every step is charged to Scheduler.Cycles. FUN_020012F0 is an ARM routine. It gets three 64-bit
 * values from FUN_01FF8F58 and FUN_02001528, after writing operand words at 0x4000290 before the
 * last two calls, and can rescale each value through static_0_020183D0. It then writes rounded
 * results and products into the table addressed by its fourth stack argument. FUN_02001504 is a
 * Thumb routine that returns 0 for a non-positive r0 and otherwise returns what FUN_02001540
 * leaves in r0. Both methods jump to resume labels after their calls, may run HandleEvents at
 * entry, and end by returning to the caller, re-entering one of their own labels, or handing off
 * through IndirectJump and TailJump.
 */
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes r0-r3 plus four stack words, found at sp+56, +60, +64 and +68 once the 56-byte
            /// frame is built. The fourth stack word is used as a table address: offsets 0, 20 and
            /// 40 get values rounded by 2^19, and offsets 48, 52 and 56 get products rounded to
            /// their high word. Offset 60 gets the third stack word, and offsets 4-16, 24-36 and 44
            /// are zeroed.
            /// </summary>
            public static void FUN_020012F0(RecompContext ctx)
            {
                NoteEntry(33559280u);
                // Bit 0 of the link register marks a Thumb return, so it is masked off here. The
                // epilogue can then compare the popped return address with the caller's address in
                // either state.
                uint _callerLR = ctx.R14 & 0xFFFFFFFEu;
                // When the runtime is resuming into this method, control jumps to the label after
                // the call whose return address matches. That skips the prologue, so the method
                // relies on the frame already being on the emulated stack.
                if (HasPendingResume)
                {
                    if (TakePendingResume(33559328u)) { goto FUN_020012F0_post_0; }
                    if (TakePendingResume(33559376u)) { goto FUN_020012F0_post_7; }
                    if (TakePendingResume(33559448u)) { goto FUN_020012F0_post_14; }
                    if (TakePendingResume(33559456u)) { goto FUN_020012F0_post_16; }
                    if (TakePendingResume(33559484u)) { goto FUN_020012F0_post_23; }
                    if (TakePendingResume(33559564u)) { goto FUN_020012F0_post_35; }
                    if (TakePendingResume(33559572u)) { goto FUN_020012F0_post_37; }
                    if (TakePendingResume(33559600u)) { goto FUN_020012F0_post_50; }
                    if (TakePendingResume(33559656u)) { goto FUN_020012F0_post_62; }
                }
                // The fetch cost of the entry block is charged first, and HandleEvents runs here
                // only if the cycle count has reached the next scheduled event.
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33559264u, 4, false) + CPUTiming.FetchCycles(33559296u, 8, false));
                NoteBlock(ctx, 33559280u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 33559280u); }
                {
                    // Pushes r3-r11 and r14 as ten words (40 bytes), lowest register at the lowest
                    // address, and subtracts the sequential-access saving from the cycle count.
                    uint _sp = ctx.R13;
                    uint _ea = _sp - 40u;
                    Memory.Write32(_ea, ctx.R3);
                    Memory.Write32(_ea + 4u, ctx.R4);
                    Memory.Write32(_ea + 8u, ctx.R5);
                    Memory.Write32(_ea + 12u, ctx.R6);
                    Memory.Write32(_ea + 16u, ctx.R7);
                    Memory.Write32(_ea + 20u, ctx.R8);
                    Memory.Write32(_ea + 24u, ctx.R9);
                    Memory.Write32(_ea + 28u, ctx.R10);
                    Memory.Write32(_ea + 32u, ctx.R11);
                    Memory.Write32(_ea + 36u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 10, true);
                    ctx.R13 = _sp - 40u;
                }
                // Reserves 16 bytes of locals: [sp] holds entry r2, [sp+4] holds entry r3, and
                // [sp+8] and [sp+12] are scratch for the third rescale.
                ctx.R13 = ctx.R13 - 16u; // SUB r13,r13,#0x10
                Memory.Write32(ctx.R13, ctx.R2); // STR r2,[r13,#0x0]
                ctx.R10 = ctx.R0; // MOV r10,r0
                ctx.R0 = Loads.Word(ctx.R13); // LDR r0,[r13,#0x0]
                ctx.R2 = ctx.R3; // MOV r2,r3
                // FUN_01FF8F58 receives r0 = r3 - r2, r1 still equal to the entry r1, and r2 now
                // equal to r3. Its 64-bit result comes back in r1:r0.
                ctx.R0 = ctx.R2 - ctx.R0; // SUB r0,r2,r0
                // r8 is the fourth stack argument (the output table) and r9 is the third, a signed
                // multiplier that is compared with 0x1000 before each rescale.
                ctx.R8 = Loads.Word(ctx.R13 + 68); // LDR r8,[r13,#0x44]
                Memory.Write32(ctx.R13 + 4, ctx.R3); // STR r3,[r13,#0x4]
                ctx.R11 = ctx.R1; // MOV r11,r1
                ctx.R9 = Loads.Word(ctx.R13 + 64); // LDR r9,[r13,#0x40]
                // This call is charged a flat 2 cycles instead of JumpCycles.
                Scheduler.Cycles += 2L; // <bl>
                ctx.R14 = 33559328u;
                // Each call site sets R14 to the return address and records it on the active-call
                // stack. If an unwind is in progress that does not resume at that address, the
                // method returns at once.
                PushActiveCall(33559328u); // BL -> FUN_01FF8F58
                Funcs.FUN_01FF8F58(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33559328u)) { return; }
                FUN_020012F0_post_0:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33559328u, 8, false) + CPUTiming.FetchCycles(33559360u, 4, false));
                // r5 stays 0 until the second FUN_02001528 result replaces it, and it supplies
                // every zero word written below.
                ctx.R5 = 0u; // MOV r5,#0x0
                Memory.Write32(ctx.R8 + 4, ctx.R5); // STR r5,[r8,#0x4]
                Memory.Write32(ctx.R8 + 8, ctx.R5); // STR r5,[r8,#0x8]
                Memory.Write32(ctx.R8 + 12, ctx.R5); // STR r5,[r8,#0xc]
                Memory.Write32(ctx.R8 + 16, ctx.R5); // STR r5,[r8,#0x10]
                Memory.Write32(ctx.R8 + 24, ctx.R5); // STR r5,[r8,#0x18]
                Memory.Write32(ctx.R8 + 28, ctx.R5); // STR r5,[r8,#0x1c]
                Memory.Write32(ctx.R8 + 32, ctx.R5); // STR r5,[r8,#0x20]
                Memory.Write32(ctx.R8 + 36, ctx.R5); // STR r5,[r8,#0x24]
                Memory.Write32(ctx.R8 + 44, ctx.R5); // STR r5,[r8,#0x2c]
                Memory.Write32(ctx.R8 + 60, ctx.R9); // STR r9,[r8,#0x3c]
                // FUN_02001528 gets the r1:r0 returned by FUN_01FF8F58 unchanged, and its 64-bit
                // result is kept in r6:r4.
                Scheduler.Cycles += CPUTiming.JumpCycles(33559848u, true); // BL -> FUN_02001528
                ctx.R14 = 33559376u;
                PushActiveCall(33559376u);
                Funcs.FUN_02001528(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33559376u)) { return; }
                FUN_020012F0_post_7:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33559360u, 4, false) + CPUTiming.FetchCycles(33559392u, 8, false));
                ctx.R6 = ctx.R1; // MOV r6,r1
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33559808u);
                // Writes two 64-bit values at 0x4000290. The first has 0 in the low word and
                // 0x1000 in the high word. The second is entry r0 minus entry r1 in the low word
                // with a zero high word. The literal-pool load cost is charged first.
                ctx.R1 = 67109520u; // =>0x4000290
                ctx.R4 = ctx.R0; // MOV r4,r0
                ctx.R2 = 4096u; // =>0x1000
                Memory.Write32(ctx.R1, ctx.R5); // STR r5,[r1,#0x0]
                ctx.R0 = ctx.R10 - ctx.R11; // SUB r0,r10,r11
                Memory.Write32(ctx.R1 + 4, ctx.R2); // STR r2,[r1,#0x4]
                Memory.Write32(ctx.R1 + 8, ctx.R0); // STR r0,[r1,#0x8]
                ctx.R0 = ctx.R5; // MOV r0,r5
                {
                    // Compares the multiplier with 0x1000, and only Z is used afterwards. A
                    // multiplier of exactly 0x1000 skips both the multiply and the division call,
                    // leaving r6:r4 unchanged.
                    uint _a = ctx.R9;
                    uint _b = 4096u;
                    uint _r = _a - _b;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _a >= _b;
                    ctx.V = (int)(((_a ^ _b) & (_a ^ _r))) < 0;
                }
                Memory.Write32(ctx.R1 + 12, ctx.R0); // STR r0,[r1,#0xc]
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33559456u, false); /* BEQ 33559456 */
                    goto FUN_020012F0_post_16;
                }
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(33559424u, 6, false);
                // Forms the low 64 bits of r6:r4 times r9 sign-extended: UMULL on the low words,
                // then both cross terms added to the high word. Example: r6:r4 = 0:3 and r9 = -2
                // give a low product of 0x2_FFFFFFFA. The high word becomes 2 + 3*0xFFFFFFFF =
                // 0xFFFFFFFF, so the result is -6.
                ctx.R3 = (uint)((int)ctx.R9 >> 31); // ASR r3,r9,#0x1f
                {
                    ulong _r = (ulong)ctx.R4 * (ulong)ctx.R9;
                    ctx.R0 = (uint)_r;
                    ctx.R1 = (uint)(_r >> 32);
                }
                ctx.R1 = ctx.R4 * ctx.R3 + ctx.R1; // MLA r1,r4,r3,r1
                ctx.R1 = ctx.R6 * ctx.R9 + ctx.R1; // MLA r1,r6,r9,r1
                // static_0_020183D0 receives the product in r1:r0 and r3:r2 = 0:0x1000, since r2
                // still holds 0x1000 from the setup above. Its r1:r0 result replaces r6:r4.
                ctx.R3 = ctx.R5; // MOV r3,r5
                Scheduler.Cycles += CPUTiming.JumpCycles(33653712u, false); // BL -> FUN_020183D0
                ctx.R14 = 33559448u;
                PushActiveCall(33559448u);
                Funcs.static_0_020183D0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33559448u)) { return; }
                FUN_020012F0_post_14:;
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(33559424u, 2, false);
                ctx.R4 = ctx.R0; // MOV r4,r0
                ctx.R6 = ctx.R1; // MOV r6,r1
                FUN_020012F0_post_16:;
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(33559456u, 7, false);
                // Rounds r6:r4 right by 19 bits to nearest. r1 takes bits 19-50, and adding
                // 0x80000000 to r4 << 13 carries exactly when bit 18 is set, so the ADC adds the
                // half. Example: r6:r4 = 0:0x000C0000 (786432) gives 786432 >> 19 = 1 plus the
                // carry, so 2 is stored, matching 1.5 rounded up.
                ctx.R1 = ctx.R6 << 13; // LSL r1,r6,#0xd
                ctx.R0 = 2147483648u; // =>0x80000000
                ctx.R1 = ctx.R1 | (ctx.R4 >> 19); // ORR r1,r1,r4,LSR #19
                {
                    uint _a = ctx.R0;
                    uint _b = ctx.R4 << 13;
                    uint _r = _a + _b;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _r < _a;
                    ctx.V = (int)(((_a ^ _r) & (_b ^ _r))) < 0;
                    ctx.R0 = _r;
                } // ADDS r0,r0,r4,LSL #0xd
                ctx.R0 = ctx.R1 + (ctx.C ? 1u : 0u); // ADC r0,r1,#0x0
                Memory.Write32(ctx.R8, ctx.R0); // STR r0,[r8,#0x0]
                // The second FUN_02001528 call gets r0 = the rounded word and r1 = bits 19-50 of
                // r6:r4. r6:r4 itself survives for the products at the end, and the new result
                // goes to r7:r5.
                Scheduler.Cycles += CPUTiming.JumpCycles(33559848u, true); // BL -> FUN_02001528
                ctx.R14 = 33559484u;
                PushActiveCall(33559484u);
                Funcs.FUN_02001528(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33559484u)) { return; }
                FUN_020012F0_post_23:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33559456u, 1, false) + CPUTiming.FetchCycles(33559488u, 8, false) + CPUTiming.FetchCycles(33559520u, 5, false));
                ctx.R5 = ctx.R0; // MOV r5,r0
                ctx.R7 = ctx.R1; // MOV r7,r1
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33559808u);
                // Same register setup as before, except the second 64-bit value's low word is the
                // first stack argument minus the second.
                ctx.R3 = 67109520u; // =>0x4000290
                ctx.R0 = 0u; // MOV r0,#0x0
                ctx.R12 = Loads.Word(ctx.R13 + 56); // LDR r12,[r13,#0x38]
                ctx.R1 = Loads.Word(ctx.R13 + 60); // LDR r1,[r13,#0x3c]
                Memory.Write32(ctx.R3, ctx.R0); // STR r0,[r3,#0x0]
                ctx.R2 = 4096u; // =>0x1000
                Memory.Write32(ctx.R3 + 4, ctx.R2); // STR r2,[r3,#0x4]
                ctx.R12 = ctx.R12 - ctx.R1; // SUB r12,r12,r1
                Memory.Write32(ctx.R3 + 8, ctx.R12); // STR r12,[r3,#0x8]
                {
                    uint _a = ctx.R9;
                    uint _b = 4096u;
                    uint _r = _a - _b;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _a >= _b;
                    ctx.V = (int)(((_a ^ _b) & (_a ^ _r))) < 0;
                }
                Memory.Write32(ctx.R3 + 12, ctx.R0); // STR r0,[r3,#0xc]
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33559572u, false); /* BEQ 33559572 */
                    goto FUN_020012F0_post_37;
                }
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33559520u, 3, false) + CPUTiming.FetchCycles(33559552u, 3, false));
                // Same signed rescale as the first, now applied to r7:r5, with r2 still 0x1000 and
                // r3 cleared for the division.
                ctx.R3 = (uint)((int)ctx.R9 >> 31); // ASR r3,r9,#0x1f
                {
                    ulong _r = (ulong)ctx.R5 * (ulong)ctx.R9;
                    ctx.R0 = (uint)_r;
                    ctx.R1 = (uint)(_r >> 32);
                }
                ctx.R1 = ctx.R5 * ctx.R3 + ctx.R1; // MLA r1,r5,r3,r1
                ctx.R1 = ctx.R7 * ctx.R9 + ctx.R1; // MLA r1,r7,r9,r1
                ctx.R3 = 0u; // MOV r3,#0x0
                Scheduler.Cycles += CPUTiming.JumpCycles(33653712u, false); // BL -> FUN_020183D0
                ctx.R14 = 33559564u;
                PushActiveCall(33559564u);
                Funcs.static_0_020183D0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33559564u)) { return; }
                FUN_020012F0_post_35:;
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(33559552u, 2, false);
                ctx.R5 = ctx.R0; // MOV r5,r0
                ctx.R7 = ctx.R1; // MOV r7,r1
                FUN_020012F0_post_37:;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33559552u, 3, false) + CPUTiming.FetchCycles(33559584u, 4, false));
                // Same round-by-2^19 step as above, with the result stored at table offset 20.
                ctx.R1 = ctx.R7 << 13; // LSL r1,r7,#0xd
                ctx.R0 = 2147483648u; // =>0x80000000
                ctx.R1 = ctx.R1 | (ctx.R5 >> 19); // ORR r1,r1,r5,LSR #19
                {
                    uint _a = ctx.R0;
                    uint _b = ctx.R5 << 13;
                    uint _r = _a + _b;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _r < _a;
                    ctx.V = (int)(((_a ^ _r) & (_b ^ _r))) < 0;
                    ctx.R0 = _r;
                } // ADDS r0,r0,r5,LSL #0xd
                ctx.R0 = ctx.R1 + (ctx.C ? 1u : 0u); // ADC r0,r1,#0x0
                Memory.Write32(ctx.R8 + 20, ctx.R0); // STR r0,[r8,#0x14]
                // The third FUN_02001528 call's r1:r0 result stays in r1:r0 for the final block
                // rather than being copied elsewhere.
                Scheduler.Cycles += CPUTiming.JumpCycles(33559848u, true); // BL -> FUN_02001528
                ctx.R14 = 33559600u;
                PushActiveCall(33559600u);
                Funcs.FUN_02001528(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33559600u)) { return; }
                FUN_020012F0_post_50:;
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(33559584u, 2, false);
                {
                    // When the multiplier is 0x1000, the branch target is the final block itself,
                    // so only the branch cost is charged.
                    uint _a = ctx.R9;
                    uint _b = 4096u;
                    uint _r = _a - _b;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _a >= _b;
                    ctx.V = (int)(((_a ^ _b) & (_a ^ _r))) < 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33559656u, false); /* BEQ 33559656 */
                }
                else
                {
                    Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33559584u, 2, false) + CPUTiming.FetchCycles(33559616u, 8, false) + CPUTiming.FetchCycles(33559648u, 2, false));
                    {
                        // The low product word and the sign of r9 pass through the locals at
                        // [sp+8] and [sp+12] and are reloaded into r0 and r14. The division call
                        // therefore gets r1:r0 = product and r3:r2 = 0:0x1000 like the earlier
                        // rescales, and its result stays in r1:r0.
                        ulong _r = (ulong)ctx.R0 * (ulong)ctx.R9;
                        ctx.R14 = (uint)_r;
                        ctx.R12 = (uint)(_r >> 32);
                    }
                    ctx.R2 = (uint)((int)ctx.R9 >> 31); // ASR r2,r9,#0x1f
                    Memory.Write32(ctx.R13 + 12, ctx.R2); // STR r2,[r13,#0xc]
                    Memory.Write32(ctx.R13 + 8, ctx.R14); // STR r14,[r13,#0x8]
                    ctx.R14 = Loads.Word(ctx.R13 + 12); // LDR r14,[r13,#0xc]
                    ctx.R3 = 0u; // MOV r3,#0x0
                    ctx.R12 = ctx.R0 * ctx.R14 + ctx.R12; // MLA r12,r0,r14,r12
                    ctx.R12 = ctx.R1 * ctx.R9 + ctx.R12; // MLA r12,r1,r9,r12
                    ctx.R0 = Loads.Word(ctx.R13 + 8); // LDR r0,[r13,#0x8]
                    ctx.R2 = 4096u; // =>0x1000
                    ctx.R1 = ctx.R12; // MOV r1,r12
                    Scheduler.Cycles += CPUTiming.JumpCycles(33653712u, false); // BL -> FUN_020183D0
                    ctx.R14 = 33559656u;
                    PushActiveCall(33559656u);
                    Funcs.static_0_020183D0(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(33559656u)) { return; }
                }
                FUN_020012F0_post_62:;
                // _target receives the popped return address, which is also used by the CPSR
                // update at _return.
                uint _target;
                do
                {
                    Scheduler.Cycles += (long)(1L + CPUTiming.FetchCycles(33559648u, 6, false) + CPUTiming.FetchCycles(33559680u, 8, false) + CPUTiming.FetchCycles(33559712u, 8, false) + CPUTiming.FetchCycles(33559744u, 8, false) + CPUTiming.FetchCycles(33559776u, 8, false));
                    // Forms three signed sums: r12 = -(entry r2 + entry r3), r3 = -(entry r0 +
                    // entry r1), and r2 = first plus second stack argument.
                    ctx.R3 = Loads.Word(ctx.R13 + 4); // LDR r3,[r13,#0x4]
                    ctx.R2 = Loads.Word(ctx.R13); // LDR r2,[r13,#0x0]
                    ctx.R2 = ctx.R3 + ctx.R2; // ADD r2,r3,r2
                    ctx.R12 = 0u - ctx.R2; // RSB r12,r2,#0x0
                    ctx.R2 = ctx.R10 + ctx.R11; // ADD r2,r10,r11
                    ctx.R3 = 0u - ctx.R2; // RSB r3,r2,#0x0
                    ctx.R10 = Loads.Word(ctx.R13 + 60); // LDR r10,[r13,#0x3c]
                    ctx.R2 = Loads.Word(ctx.R13 + 56); // LDR r2,[r13,#0x38]
                    ctx.R9 = (uint)((int)ctx.R12 >> 31); // ASR r9,r12,#0x1f
                    ctx.R2 = ctx.R10 + ctx.R2; // ADD r2,r10,r2
                    {
                        // r10:r11 is the low 64 bits of r6:r4 times r12, with the high word in
                        // r10. Adding 0x80000000 to the low word and carrying into the high word
                        // gives the rounded value stored at offset 48.
                        ulong _r = (ulong)ctx.R4 * (ulong)ctx.R12;
                        ctx.R11 = (uint)_r;
                        ctx.R10 = (uint)(_r >> 32);
                    }
                    ctx.R10 = ctx.R4 * ctx.R9 + ctx.R10; // MLA r10,r4,r9,r10
                    ctx.R4 = 2147483648u; // =>0x80000000
                    ctx.R10 = ctx.R6 * ctx.R12 + ctx.R10; // MLA r10,r6,r12,r10
                    {
                        // Starts rounding the third result r1:r0 by 2^19, as was done for the
                        // first two, and only C is produced. The UMULL and MLA steps before the
                        // ADC do not touch the flags, so the ADC still sees this carry; the result
                        // goes to offset 40.
                        uint _a = ctx.R4;
                        uint _b = ctx.R0 << 13;
                        uint _r = _a + _b;
                        ctx.C = _r < _a;
                        ctx.R4 = _r;
                    }
                    ctx.R9 = ctx.R1 << 13; // LSL r9,r1,#0xd
                    ctx.R6 = (uint)((int)ctx.R3 >> 31); // ASR r6,r3,#0x1f
                    {
                        // r4:r12 is r7:r5 times -(entry r0 + entry r1), and it is rounded to its
                        // high word for offset 52.
                        ulong _r = (ulong)ctx.R5 * (ulong)ctx.R3;
                        ctx.R12 = (uint)_r;
                        ctx.R4 = (uint)(_r >> 32);
                    }
                    ctx.R4 = ctx.R5 * ctx.R6 + ctx.R4; // MLA r4,r5,r6,r4
                    ctx.R9 = ctx.R9 | (ctx.R0 >> 19); // ORR r9,r9,r0,LSR #19
                    ctx.R4 = ctx.R7 * ctx.R3 + ctx.R4; // MLA r4,r7,r3,r4
                    ctx.R3 = ctx.R9 + (ctx.C ? 1u : 0u); // ADC r3,r9,#0x0
                    Memory.Write32(ctx.R8 + 40, ctx.R3); // STR r3,[r8,#0x28]
                    {
                        uint _a = ctx.R11;
                        uint _r = _a + 2147483648u;
                        ctx.C = _r < _a;
                        ctx.R3 = _r;
                    }
                    ctx.R7 = ctx.R10 + (ctx.C ? 1u : 0u); // ADC r7,r10,#0x0
                    {
                        // The carry from rounding r4:r12 is consumed by the ADC that writes r3
                        // further down. The ASR and multiplies in between leave C intact.
                        uint _a = ctx.R12;
                        uint _r = _a + 2147483648u;
                        ctx.C = _r < _a;
                        ctx.R3 = _r;
                    }
                    ctx.R3 = (uint)((int)ctx.R2 >> 31); // ASR r3,r2,#0x1f
                    {
                        // r5:r6 is r1:r0 times the stack-argument sum, rounded to its high word
                        // for offset 56. Example: a product of 0x1_80000000 has low word
                        // 0x80000000, which carries, so 2 is stored; a low word of 0x7FFFFFFF
                        // would store 1.
                        ulong _r = (ulong)ctx.R0 * (ulong)ctx.R2;
                        ctx.R6 = (uint)_r;
                        ctx.R5 = (uint)(_r >> 32);
                    }
                    ctx.R5 = ctx.R0 * ctx.R3 + ctx.R5; // MLA r5,r0,r3,r5
                    ctx.R3 = ctx.R4 + (ctx.C ? 1u : 0u); // ADC r3,r4,#0x0
                    Memory.Write32(ctx.R8 + 48, ctx.R7); // STR r7,[r8,#0x30]
                    ctx.R5 = ctx.R1 * ctx.R2 + ctx.R5; // MLA r5,r1,r2,r5
                    {
                        uint _a = ctx.R6;
                        uint _b = 2147483648u;
                        uint _r = _a + _b;
                        ctx.N = (int)_r < 0;
                        ctx.Z = _r == 0u;
                        ctx.C = _r < _a;
                        ctx.V = (int)(((_a ^ _r) & (_b ^ _r))) < 0;
                        ctx.R0 = _r;
                    }
                    Memory.Write32(ctx.R8 + 52, ctx.R3); // STR r3,[r8,#0x34]
                    ctx.R0 = ctx.R5 + (ctx.C ? 1u : 0u); // ADC r0,r5,#0x0
                    Memory.Write32(ctx.R8 + 56, ctx.R0); // STR r0,[r8,#0x38]
                    {
                        // Drops the 16 bytes of locals, then pops the ten saved words. The slot
                        // that held r14 becomes the branch target.
                        ctx.R13 = ctx.R13 + 16u;
                        {
                            uint _ea = ctx.R13;
                            ctx.R3 = Memory.Read32(_ea);
                            ctx.R4 = Memory.Read32(_ea + 4u);
                            ctx.R5 = Memory.Read32(_ea + 8u);
                            ctx.R6 = Memory.Read32(_ea + 12u);
                            ctx.R7 = Memory.Read32(_ea + 16u);
                            ctx.R8 = Memory.Read32(_ea + 20u);
                            ctx.R9 = Memory.Read32(_ea + 24u);
                            ctx.R10 = Memory.Read32(_ea + 28u);
                            ctx.R11 = Memory.Read32(_ea + 32u);
                            _target = Memory.Read32(_ea + 36u);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 10, false);
                            ctx.R13 = _ea + 40u;
                            Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0u);
                            // Matching the caller's address is the normal exit. A target equal to
                            // one of the three branch targets inside this method re-enters at the
                            // matching label instead.
                            if ((_target & ~1u) == _callerLR) { goto _return; }
                            switch (_target & ~1u)
                            {
                                case 33559456u: // FUN_020012F0 @ 0x020012F0 side entry 33559456
                                    goto FUN_020012F0_post_16;
                                case 33559572u: // FUN_020012F0 @ 0x020012F0 side entry 33559572
                                    goto FUN_020012F0_post_37;
                                case 33559656u: // FUN_020012F0 @ 0x020012F0 side entry 33559656
                                    goto FUN_020012F0_post_62;
                            }
                            // Any other address inside this method's code range raises the
                            // exception built by JumpError. Addresses outside the range run
                            // through IndirectJump, then TailJump with the current link register
                            // and the caller's address.
                            if ((_target & ~1u) >= 33559282u && (_target & ~1u) < 33559812u) { throw JumpError("FUN_020012F0", 33559804u, _target); }
                            {
                                uint _linkLR = ctx.R14;
                                IndirectJump(ctx, _target);
                                TailJump(ctx, _linkLR, _callerLR);
                            }
                        }
                    }
                }
                while (false);
                // Sets the CPSR T bit (bit 5) from bit 0 of the popped target, so execution
                // continues in ARM or Thumb state as the return address encodes.
                _return:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_target & 1u) << 5), 255); // BX r14
            }
            /// <summary>
            /// Returns 0 in r0 when r0 is zero or negative. Otherwise it writes the halfword 1 at
            /// 0x40002B0 and the 64-bit value r0 &lt;&lt; 32 at 0x40002B8. It then returns whatever
            /// FUN_02001540 leaves in r0, having called it with r0 unchanged, r1 = 0x40002B8 and r2
            /// = 0.
            /// </summary>
            public static void FUN_02001504(RecompContext ctx)
            {
                NoteEntry(33559812u);
                uint _callerLR = ctx.R14 & 0xFFFFFFFEu;
                if (HasPendingResume)
                {
                    // Both resume keys use even addresses: one is the return point of the
                    // FUN_02001540 call, the other the zero-return path.
                    if (TakePendingResume(33559836u)) { goto FUN_02001504_post_17; }
                    if (TakePendingResume(33559838u)) { goto FUN_02001504_post_19; }
                }
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(33559808u, 3, true);
                NoteBlock(ctx, 33559812u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 33559812u); }
                {
                    // Saves r3 and r14 in 8 bytes below sp. Every exit path pops the same two
                    // words.
                    uint _sp = ctx.R13;
                    uint _ea = _sp - 8u;
                    Memory.Write32(_ea, ctx.R3);
                    Memory.Write32(_ea + 4u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 2, true);
                    ctx.R13 = _sp - 8u;
                }
                {
                    // The BLE test (Z set, or N differs from V) treats r0 as signed. For example,
                    // r0 = 0x80000000 counts as negative and takes the zero-return path.
                    uint _a = ctx.R0;
                    uint _b = 0u;
                    uint _r = _a - _b;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _a >= _b;
                    ctx.V = (int)(((_a ^ _b) & (_a ^ _r))) < 0;
                }
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33559838u, true); /* BLE 33559838 */
                    goto FUN_02001504_post_19;
                }
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33559808u, 9, true) + CPUTiming.ReadWordCycles(33559844u));
                ctx.R1 = 67109552u; // =>0x40002b0
                ctx.R2 = 1u; // MOV r2,#0x1
                // After the halfword write, r1 advances by 8 to 0x40002B8, where 0 goes to the low
                // word and r0 to the high word. For example, r0 = 3 stores 0x00000003_00000000.
                Memory.Write16(ctx.R1, (ushort)ctx.R2); // STRH r2,[r1,#0x0]
                ctx.R2 = 0u; // MOV r2,#0x0
                {
                    uint _a = ctx.R1;
                    uint _b = 8u;
                    uint _r = _a + _b;
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0u;
                    ctx.C = _r < _a;
                    ctx.V = (int)(((_a ^ _r) & (_b ^ _r))) < 0;
                    ctx.R1 = _r;
                } // ADDS r1,r1,#0x8
                Memory.Write32(ctx.R1, ctx.R2); // STR r2,[r1,#0x0]
                Memory.Write32(ctx.R1 + 4, ctx.R0); // STR r0,[r1,#0x4]
                Scheduler.Cycles += CPUTiming.JumpCycles(33559872u, true); // BL -> FUN_02001540
                // R14 gets the odd return address so the callee returns in Thumb state. The
                // active-call record and the resume key use the even address.
                ctx.R14 = 33559837u;
                PushActiveCall(33559836u);
                Funcs.FUN_02001540(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33559836u)) { return; }
                FUN_02001504_post_17:;
                // r0 now holds FUN_02001540's result and is returned unchanged, while the pop
                // restores r3 and takes the return target.
                Scheduler.Cycles += (long)(1L + CPUTiming.FetchCycles(33559808u, 1, true));
                uint _target;
                {
                    uint _ea = ctx.R13;
                    ctx.R3 = Memory.Read32(_ea);
                    _target = Memory.Read32(_ea + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 2, false);
                    ctx.R13 = _ea + 8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0u);
                    if ((_target & ~1u) == _callerLR) { goto _return; }
                    // A popped target equal to this method's zero-return address runs that path
                    // instead of leaving.
                    if ((_target & ~1u) == 33559838u) { goto FUN_02001504_post_19; }
                    if ((_target & ~1u) >= 33559814u && (_target & ~1u) < 33559848u) { throw JumpError("FUN_02001504", 33559836u, _target); }
                    {
                        uint _linkLR = ctx.R14;
                        IndirectJump(ctx, _target);
                        TailJump(ctx, _linkLR, _callerLR);
                    }
                }
                _return:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_target & 1u) << 5), 255); // BX r14
                return;
                // The zero-return path is entered by the BLE or by a resume. MOVS sets r0 = 0 and
                // N and Z, then the same two-word pop follows. A popped target equal to this
                // path's address repeats the loop, and the caller's address breaks out to the CPSR
                // update. Any other address outside the method runs through IndirectJump and
                // TailJump before breaking out.
                FUN_02001504_post_19:;
                while (true)
                {
                    Scheduler.Cycles += (long)(1L + CPUTiming.FetchCycles(33559808u, 1, true) + CPUTiming.FetchCycles(33559840u, 1, true));
                    {
                        uint _n = 0u;
                        ctx.N = (int)_n < 0;
                        ctx.Z = _n == 0u;
                        ctx.R0 = _n;
                    }
                    {
                        uint _ea = ctx.R13;
                        ctx.R3 = Memory.Read32(_ea);
                        _target = Memory.Read32(_ea + 4u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 2, false);
                        ctx.R13 = _ea + 8u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0u);
                        if ((_target & ~1u) == _callerLR) { break; }
                        if ((_target & ~1u) == 33559838u) { continue; }
                        if ((_target & ~1u) >= 33559814u && (_target & ~1u) < 33559848u) { throw JumpError("FUN_02001504", 33559840u, _target); }
                        {
                            uint _linkLR = ctx.R14;
                            IndirectJump(ctx, _target);
                            TailJump(ctx, _linkLR, _callerLR);
                        }
                    }
                    break;
                }
                // Same T-bit update as the earlier exit, taken from the last popped target.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_target & 1u) << 5), 255); // BX r14
            }
        }
    }
}
