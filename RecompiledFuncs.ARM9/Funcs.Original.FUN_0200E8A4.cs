/*
 * Converts the 32-bit value in R0 into ASCII digits. The digits are written backward from the
 * buffer end pointer in R1. Base 8, 10 or 16 is chosen from a conversion character, and the
 * routine can add zero padding, a '0' or two-character base-16 prefix, and a sign character. It
 * returns the address of the first character in R0, or 0 when the padded length would exceed 509.
 * The option bytes come from R2 and R3 and two caller stack words, which are copied into a 32-byte
 * local frame. Each digit comes from two calls to FUN_020187F4. Around this work the body charges
 * Scheduler.Cycles per block, runs pending events at the loop heads, can be re-entered at any
 * label during an unwind resume, and sends non-local return addresses through a dispatch.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using System.Numerics;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Runs the ARM routine at 0x0200E8A4 against the guest registers in ctx and guest
            /// memory. The labels carry the hex addresses of the blocks they stand for.
            /// </summary>
            public static void FUN_0200E8A4(RecompContext ctx)
            {
                Recomp.NoteEntry(33613988u);
                // Keeps the caller's return address with the Thumb bit cleared. Each exit compares
                // the popped address with it to choose between a plain return and a dispatch.
                uint _F08_ = ((uint)((ctx.R14 & 4294967294u)));
                // While an unwind is being resumed, control jumps straight to the label that
                // matches the pending resume point instead of starting at the top. Each constant
                // is the label's address in decimal; for example, 33614064 is 0x0200E8F0.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33614064u)) goto L_0200e8f0;
                    if (Recomp.TakePendingResume(33614076u)) goto L_0200e8fc;
                    if (Recomp.TakePendingResume(33614092u)) goto L_0200e90c;
                    if (Recomp.TakePendingResume(33614098u)) goto L_0200e912;
                    if (Recomp.TakePendingResume(33614106u)) goto L_0200e91a;
                    if (Recomp.TakePendingResume(33614122u)) goto L_0200e92a;
                    if (Recomp.TakePendingResume(33614148u)) goto L_0200e944;
                    if (Recomp.TakePendingResume(33614154u)) goto L_0200e94a;
                    if (Recomp.TakePendingResume(33614158u)) goto L_0200e94e;
                    if (Recomp.TakePendingResume(33614162u)) goto L_0200e952;
                    if (Recomp.TakePendingResume(33614164u)) goto L_0200e954;
                    if (Recomp.TakePendingResume(33614170u)) goto L_0200e95a;
                    // 33614178 and 33614188 are the points right after the two FUN_020187F4 calls,
                    // so a resumed call continues with its result handling. These two do not
                    // appear in the return-address switches below.
                    if (Recomp.TakePendingResume(33614178u)) goto L_0200e962;
                    if (Recomp.TakePendingResume(33614188u)) goto L_0200e96c;
                    if (Recomp.TakePendingResume(33614198u)) goto L_0200e976;
                    if (Recomp.TakePendingResume(33614208u)) goto L_0200e980;
                    if (Recomp.TakePendingResume(33614210u)) goto L_0200e982;
                    if (Recomp.TakePendingResume(33614246u)) goto L_0200e9a6;
                    if (Recomp.TakePendingResume(33614270u)) goto L_0200e9be;
                    if (Recomp.TakePendingResume(33614276u)) goto L_0200e9c4;
                    if (Recomp.TakePendingResume(33614294u)) goto L_0200e9d6;
                    if (Recomp.TakePendingResume(33614320u)) goto L_0200e9f0;
                    if (Recomp.TakePendingResume(33614328u)) goto L_0200e9f8;
                    if (Recomp.TakePendingResume(33614340u)) goto L_0200ea04;
                    if (Recomp.TakePendingResume(33614364u)) goto L_0200ea1c;
                    if (Recomp.TakePendingResume(33614376u)) goto L_0200ea28;
                    if (Recomp.TakePendingResume(33614388u)) goto L_0200ea34;
                    if (Recomp.TakePendingResume(33614396u)) goto L_0200ea3c;
                    if (Recomp.TakePendingResume(33614398u)) goto L_0200ea3e;
                }
                // Charges the fetch cost of the first instructions. Events run once the cycle
                // count reaches NextEvent, before any register or memory work.
                Scheduler.Cycles += CPUTiming.FetchCycles(33613984u, 14, true)
                + CPUTiming.FetchCycles(33614016u, 15, true)
                + 0;
                Recomp.NoteBlock(ctx, 33613988u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33613988u);

                // Pushes R0–R3 below the stack pointer so the register arguments sit next to the
                // caller's stack words. After the next push and the local frame, they are at
                // SP+56..SP+71, and the caller's stack words start at SP+72.
                uint ra = ctx.R13;
                uint rb = ra - 16u;
                Memory.Write32(rb, ctx.R0);
                Memory.Write32(rb + 4u, ctx.R1);
                Memory.Write32(rb + 8u, ctx.R2);
                Memory.Write32(rb + 12u, ctx.R3);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(rb, 4, true);
                ctx.R13 = ra - 16u;

                // Saves R3–R7 and R14. The epilogue restores R3–R7 from the first five slots, then
                // reads the saved R14 slot into R3 and returns through it.
                uint rd = ctx.R13;
                uint re = rd - 24u;
                Memory.Write32(re, ctx.R3);
                Memory.Write32(re + 4u, ctx.R4);
                Memory.Write32(re + 8u, ctx.R5);
                Memory.Write32(re + 12u, ctx.R6);
                Memory.Write32(re + 16u, ctx.R7);
                Memory.Write32(re + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(re, 6, true);
                ctx.R13 = rd - 24u;

                // Reserves a 32-byte frame. Offsets: +0 original end pointer, +4 byte 3 of R2, +8
                // byte 1 of R3, +12 first stack word, +16 byte 1 of R2, +20 minimum digit count,
                // +24 negative flag, +28 base.
                ctx.R13 = ctx.R13 - 32u;

                // R6 holds the value still to be converted; the digit loop replaces it with each
                // new value until it reaches 0.
                ctx.R6 = ctx.R0;

                // SP+76 is the caller's second stack word. It becomes the minimum digit count at
                // SP+20, unless the pad mode later replaces it.
                ctx.R0 = Loads.Word((ctx.R13 + 76u));

                // R4 is the write cursor. Text is built backward from the byte before the end
                // pointer in R1, so every store first decrements R4.
                ctx.R4 = ctx.R1;

                Memory.Write32((ctx.R13 + 20u), ctx.R0);

                ctx.R0 = ctx.R13 + 64u;

                ctx.R0 = ctx.R0 + 3u;

                // Byte 3 of the pushed R2 is a flag. It allows output for a zero 'o' value,
                // enables the octal leading '0' and the base-16 prefix, and reserves room for that
                // prefix when padding to a width.
                ctx.R0 = Memory.Read8(ctx.R0);

                ctx.R4 = ctx.R4 - 1u;

                // Keeps the original end pointer so the length check can measure how many bytes
                // have been written.
                Memory.Write32((ctx.R13 + 0u), ctx.R1);

                Memory.Write32((ctx.R13 + 4u), ctx.R0);

                ctx.R0 = ctx.R13 + 68u;

                ctx.R0 = ctx.R0 + 1u;

                // Byte 1 of the pushed R3 is the conversion character that the compare tree and
                // the prefix code read.
                ctx.R0 = Memory.Read8(ctx.R0);

                // R7 counts digit characters, including any octal '0' and padding zeros. The
                // prefix and sign are not counted.
                ctx.R7 = 0u;

                Memory.Write32((ctx.R13 + 8u), ctx.R0);

                // The caller's first stack word (SP+72) is used only as a field width, and only
                // when byte 0 of R2 equals 2.
                ctx.R0 = Loads.Word((ctx.R13 + 72u));

                Memory.Write32((ctx.R13 + 12u), ctx.R0);

                ctx.R0 = ctx.R13 + 64u;

                ctx.R0 = ctx.R0 + 1u;

                // Byte 1 of R2 is the sign mode. At the end, 1 writes '+', 2 writes a space, and
                // any other value writes nothing.
                ctx.R0 = Memory.Read8(ctx.R0);

                Memory.Write32((ctx.R13 + 16u), ctx.R0);

                // The negative flag starts clear. Only the signed path sets it, and only for a
                // value below zero.
                ctx.R0 = 0u;

                Memory.Write32((ctx.R13 + 24u), ctx.R0);

                // Places the zero terminator at end-1. All later characters go before it.
                Memory.Write8(ctx.R4, (byte)ctx.R0);

                // A zero value still produces output if the minimum count is nonzero, or if the
                // SP+4 flag is set and the conversion is 111 ('o'). Otherwise the routine leaves
                // at L_0200e8f0 with only the terminator.
                uint rf = ctx.R6;
                ctx.Z = rf == 0u;

                // A taken branch adds JumpCycles for its target, while a fall-through adds
                // FetchCycles for the next instructions, so the charged cycles follow the path
                // actually run.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614076u, true);
                    goto L_0200e8fc;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614016u, 1, true)
                + CPUTiming.FetchCycles(33614048u, 2, true)
                + 0;

                ctx.R0 = Loads.Word((ctx.R13 + 20u));

                uint r10 = ctx.R0;
                ctx.Z = r10 == 0u;

                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614076u, true);
                    goto L_0200e8fc;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614048u, 3, true)
                + 0;

                ctx.R0 = Loads.Word((ctx.R13 + 4u));

                uint r11 = ctx.R0;
                ctx.Z = r11 == 0u;

                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614064u, true);
                    goto L_0200e8f0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614048u, 3, true)
                + 0;

                // 111 is ASCII 'o'. A zero octal value with the flag set continues to the
                // conversion.
                ctx.R0 = Loads.Word((ctx.R13 + 8u));

                uint r12 = ctx.R0 - 111u;

                ctx.Z = r12 == 0u;

                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614076u, true);
                    goto L_0200e8fc;
                }
                // Early exit for a zero value: R4 still points at the terminator, so the returned
                // text is empty.
                L_0200e8f0:
                Scheduler.Cycles += 2
                + CPUTiming.FetchCycles(33614048u, 6, true)
                + 0;

                // Epilogue: frees the frame, restores R3–R7, puts the saved return address in R3,
                // discards the four pushed argument words and returns through R3.
                ctx.R13 = ctx.R13 + 32u;

                uint r13 = ctx.R4;
                uint r14 = 0u;
                // Adding 0 copies R4 into R0 and sets N, Z, C and V the way ARM's ADDS does.
                uint r15 = r13 + r14;
                ctx.N = (int)(r15) < 0;
                ctx.Z = r15 == 0u;
                ctx.C = r15 < r13;
                ctx.V = (int)((r13 ^ r15) & (r14 ^ r15)) < 0;
                ctx.R0 = r15;

                uint r16 = ctx.R13;
                uint r17 = r16;
                ctx.R3 = Memory.Read32(r17);
                ctx.R4 = Memory.Read32(r17 + 4u);
                ctx.R5 = Memory.Read32(r17 + 8u);
                ctx.R6 = Memory.Read32(r17 + 12u);
                ctx.R7 = Memory.Read32(r17 + 16u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r17, 5, false);
                ctx.R13 = r16 + 20u;

                uint r18 = ctx.R13;
                uint r19 = r18;
                ctx.R3 = Memory.Read32(r19);
                ctx.R13 = r18 + 4u;
                ctx.R13 = ctx.R13 + 16u;

                // If the popped address equals the entry return address, the method returns
                // normally. An address with a label in this method jumps there. An address in
                // 0x0200E8A6..0x0200EA4F without a label throws, reporting this exit's address.
                // Any other address goes to IndirectJump, then TailJump with the saved R14.
                uint r1a = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(r1a, (r1a & 1u) != 0u);
                if ((r1a & 4294967294u) != _F08_)
                {
                    switch (r1a & 4294967294u)
                    {
                        case 33614064u: goto L_0200e8f0;
                        case 33614076u: goto L_0200e8fc;
                        case 33614092u: goto L_0200e90c;
                        case 33614098u: goto L_0200e912;
                        case 33614106u: goto L_0200e91a;
                        case 33614122u: goto L_0200e92a;
                        case 33614148u: goto L_0200e944;
                        case 33614154u: goto L_0200e94a;
                        case 33614158u: goto L_0200e94e;
                        case 33614162u: goto L_0200e952;
                        case 33614164u: goto L_0200e954;
                        case 33614170u: goto L_0200e95a;
                        case 33614198u: goto L_0200e976;
                        case 33614208u: goto L_0200e980;
                        case 33614210u: goto L_0200e982;
                        case 33614246u: goto L_0200e9a6;
                        case 33614270u: goto L_0200e9be;
                        case 33614276u: goto L_0200e9c4;
                        case 33614294u: goto L_0200e9d6;
                        case 33614320u: goto L_0200e9f0;
                        case 33614328u: goto L_0200e9f8;
                        case 33614340u: goto L_0200ea04;
                        case 33614364u: goto L_0200ea1c;
                        case 33614376u: goto L_0200ea28;
                        case 33614388u: goto L_0200ea34;
                        case 33614396u: goto L_0200ea3c;
                        case 33614398u: goto L_0200ea3e;
                    }
                    if ((r1a & 4294967294u) - 33613990u < 426u) throw Recomp.JumpError("FUN_0200E8A4", 33614074u, r1a);
                    uint r1b = ctx.R14;
                    Recomp.IndirectJump(ctx, r1a);
                    Recomp.TailJump(ctx, r1b, _F08_);
                }

                // CPSR bit 5 is the Thumb state bit, set here from bit 0 of the popped return
                // address before returning.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((r1a & 1u) << 5), 0xFF); return;

                // Compare tree on the conversion character. 105 and 100 ('i', 'd') take the signed
                // base-10 path, 111 ('o') gives base 8, 117 ('u') gives base 10, and 88 and 120
                // ('X', 'x') give base 16. Any other character goes straight to the digit loop.
                L_0200e8fc:
                Scheduler.Cycles += CPUTiming.FetchCycles(33614048u, 2, true)
                + CPUTiming.FetchCycles(33614080u, 1, true)
                + 0;

                ctx.R0 = Loads.Word((ctx.R13 + 8u));

                uint r1c = ctx.R0;
                uint r1d = 105u;
                uint r1e = r1c - r1d;
                ctx.N = (int)(r1e) < 0;
                ctx.Z = r1e == 0u;
                ctx.V = (int)((r1c ^ r1d) & (r1c ^ r1e)) < 0;

                // Z clear with N equal to V is ARM's signed greater-than, so characters above 105
                // continue at L_0200e912.
                if (!ctx.Z && (ctx.N == ctx.V))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614098u, true);
                    goto L_0200e912;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614080u, 1, true)
                + 0;

                // Once greater-than is ruled out, N equal to V means the values are equal, so 105
                // takes the signed path.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614122u, true);
                    goto L_0200e92a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614080u, 2, true)
                + 0;

                // Characters below 105: above 88 goes to L_0200e90c, exactly 88 selects base 16,
                // and anything lower reaches the loop.
                uint r1f = ctx.R0;
                uint r20 = 88u;
                uint r21 = r1f - r20;
                ctx.N = (int)(r21) < 0;
                ctx.Z = r21 == 0u;
                ctx.V = (int)((r1f ^ r20) & (r1f ^ r21)) < 0;

                if (!ctx.Z && (ctx.N == ctx.V))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614092u, true);
                    goto L_0200e90c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614080u, 1, true)
                + 0;

                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614162u, true);
                    goto L_0200e952;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614080u, 1, true)
                + CPUTiming.JumpCycles(33614170u, true);
                goto L_0200e95a;

                // Between 88 and 105, only 100 takes the signed path.
                L_0200e90c:
                Scheduler.Cycles += CPUTiming.FetchCycles(33614080u, 2, true)
                + 0;

                uint r22 = ctx.R0 - 100u;

                ctx.Z = r22 == 0u;

                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614122u, true);
                    goto L_0200e92a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614080u, 1, true)
                + CPUTiming.JumpCycles(33614170u, true);

                goto L_0200e95a;

                // Above 105: exactly 111 selects base 8, and larger characters go on to the tests
                // at L_0200e91a.
                L_0200e912:
                Scheduler.Cycles += CPUTiming.FetchCycles(33614080u, 2, true)
                + 0;

                uint r23 = ctx.R0;
                uint r24 = 111u;
                uint r25 = r23 - r24;
                ctx.N = (int)(r25) < 0;
                ctx.Z = r25 == 0u;
                ctx.V = (int)((r23 ^ r24) & (r23 ^ r25)) < 0;

                if (!ctx.Z && (ctx.N == ctx.V))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614106u, true);
                    goto L_0200e91a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614080u, 1, true)
                + 0;

                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614154u, true);
                    goto L_0200e94a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614080u, 1, true)
                + CPUTiming.JumpCycles(33614170u, true);

                goto L_0200e95a;

                // Above 111: characters above 120 or below 117 reach the loop, 117 selects base 10
                // and 120 selects base 16.
                L_0200e91a:
                Scheduler.Cycles += CPUTiming.FetchCycles(33614080u, 2, true)
                + 0;

                uint r26 = ctx.R0;
                uint r27 = 120u;
                uint r28 = r26 - r27;
                ctx.N = (int)(r28) < 0;
                ctx.Z = r28 == 0u;
                ctx.V = (int)((r26 ^ r27) & (r26 ^ r28)) < 0;

                if (!ctx.Z && (ctx.N == ctx.V))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614170u, true);
                    goto L_0200e95a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614080u, 1, true)
                + CPUTiming.FetchCycles(33614112u, 1, true)
                + 0;

                uint r29 = ctx.R0;
                uint r2a = 117u;
                uint r2b = r29 - r2a;
                ctx.N = (int)(r2b) < 0;
                ctx.Z = r2b == 0u;
                ctx.V = (int)((r29 ^ r2a) & (r29 ^ r2b)) < 0;

                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614170u, true);
                    goto L_0200e95a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614112u, 1, true)
                + 0;

                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614158u, true);
                    goto L_0200e94e;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614112u, 2, true)
                + 0;

                uint r2c = ctx.R0 - 120u;
                ctx.Z = r2c == 0u;

                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614162u, true);
                    goto L_0200e952;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614112u, 1, true)
                + CPUTiming.JumpCycles(33614170u, true);

                goto L_0200e95a;

                // Signed path: sets base 10. A non-negative value keeps the sign mode at SP+16 and
                // goes straight to the digit loop.
                L_0200e92a:
                Scheduler.Cycles += CPUTiming.FetchCycles(33614112u, 4, true)
                + 0;
                ctx.R0 = 10u;

                Memory.Write32((ctx.R13 + 28u), ctx.R0);

                uint r2d = ctx.R6;
                uint r2e = 0u;
                uint r2f = r2d - r2e;
                ctx.N = (int)(r2f) < 0;
                ctx.V = (int)((r2d ^ r2e) & (r2d ^ r2f)) < 0;

                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614170u, true);
                    goto L_0200e95a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614112u, 7, true)
                + CPUTiming.FetchCycles(33614144u, 1, true)
                + 0;

                // For a negative R6, the arithmetic shift makes R2 all ones, so R1 = 0x80000000 ^
                // 0xFFFFFFFF = 0x7FFFFFFF. ORing that with R6 is never zero, so the negation below
                // runs.
                ctx.R1 = 2u;

                ctx.R0 = 0u;

                ctx.R2 = (uint)((int)ctx.R6 >> 31);

                ctx.R1 = ctx.R1 << 30;

                ctx.R1 = ctx.R1 ^ ctx.R2;

                ctx.R0 = ctx.R0 ^ ctx.R6;

                uint r30 = ctx.R0 | ctx.R1;
                ctx.Z = r30 == 0u;
                ctx.R0 = r30;

                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614148u, true);
                    goto L_0200e944;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614144u, 1, true)
                + 0;

                // Negation turns the value into its magnitude; for example, 0xFFFFFFD6 (-42)
                // becomes 42. 0x80000000 negates to itself.
                ctx.R6 = 0u - ctx.R6;

                L_0200e944:
                Scheduler.Cycles += CPUTiming.FetchCycles(33614144u, 3, true)
                + 0;

                // Sets the negative flag so the final step writes '-' and the width adjustment
                // reserves a place for it.
                ctx.R0 = 1u;

                Memory.Write32((ctx.R13 + 24u), ctx.R0);

                Scheduler.Cycles += CPUTiming.JumpCycles(33614170u, true);
                goto L_0200e95a;

                // The unsigned cases load base 8, 10 or 16 into R0 and share the store at
                // L_0200e954.
                L_0200e94a:
                Scheduler.Cycles += CPUTiming.FetchCycles(33614144u, 2, true)
                + 0;
                ctx.R0 = 8u;

                Scheduler.Cycles += CPUTiming.JumpCycles(33614164u, true);
                goto L_0200e954;

                L_0200e94e:
                Scheduler.Cycles += CPUTiming.FetchCycles(33614144u, 2, true)
                + 0;
                ctx.R0 = 10u;

                Scheduler.Cycles += CPUTiming.JumpCycles(33614164u, true);
                goto L_0200e954;

                L_0200e952:
                Scheduler.Cycles += CPUTiming.FetchCycles(33614144u, 1, true)
                + 0;
                ctx.R0 = 16u;

                L_0200e954:
                Scheduler.Cycles += CPUTiming.FetchCycles(33614144u, 3, true)
                + 0;
                // Unsigned bases clear the sign mode, so they never get '+' or a space.
                Memory.Write32((ctx.R13 + 28u), ctx.R0);

                ctx.R0 = 0u;

                Memory.Write32((ctx.R13 + 16u), ctx.R0);

                // Digit loop head. It checks scheduler events on every pass, so a long conversion
                // still lets pending events run.
                L_0200e95a:
                Scheduler.Cycles += CPUTiming.FetchCycles(33614144u, 3, true)
                + CPUTiming.FetchCycles(33614176u, 1, true)
                + 0;
                Recomp.NoteBlock(ctx, 33614170u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33614170u);
                // Each pass calls FUN_020187F4 twice with R0 = remaining value and R1 = base. The
                // first call's R1 becomes the digit value, and the second call's R0 becomes the
                // next value.
                ctx.R1 = Loads.Word((ctx.R13 + 28u));

                uint r31 = ctx.R6;
                uint r32 = 0u;
                uint r33 = r31 + r32;
                ctx.N = (int)(r33) < 0;
                ctx.Z = r33 == 0u;
                ctx.C = r33 < r31;
                ctx.V = (int)((r31 ^ r33) & (r32 ^ r33)) < 0;
                ctx.R0 = r33;
                Scheduler.Cycles += CPUTiming.JumpCycles(33654772u, false);
                // R14 is the address after the call with bit 0 set for Thumb state. If an unwind
                // is under way when the call returns, the method exits unless TryResumeAt accepts
                // this point.
                ctx.R14 = 33614179u;
                Recomp.PushActiveCall(33614178u);
                Funcs.FUN_020187F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33614178u)) return;

                L_0200e962:
                Scheduler.Cycles += CPUTiming.FetchCycles(33614176u, 5, true)
                + 0;
                // R5 takes the digit value from the first call's R1.
                ctx.R5 = ctx.R1;
                ctx.R1 = Loads.Word((ctx.R13 + 28u));

                uint r34 = ctx.R6;
                uint r35 = 0u;
                uint r36 = r34 + r35;
                ctx.N = (int)(r36) < 0;
                ctx.Z = r36 == 0u;
                ctx.C = r36 < r34;
                ctx.V = (int)((r34 ^ r36) & (r35 ^ r36)) < 0;
                ctx.R0 = r36;
                Scheduler.Cycles += CPUTiming.JumpCycles(33654772u, false);
                ctx.R14 = 33614189u;
                Recomp.PushActiveCall(33614188u);
                Funcs.FUN_020187F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33614188u)) return;

                L_0200e96c:
                Scheduler.Cycles += CPUTiming.FetchCycles(33614176u, 3, true)
                + 0;
                // R6 takes the next value from the second call's R0.
                ctx.R6 = ctx.R0;

                // Digit values below 10 get 48 added; for example, 7 becomes 55, which is ASCII
                // '7'.
                uint r37 = ctx.R5;
                uint r38 = 10u;
                uint r39 = r37 - r38;
                ctx.N = (int)(r39) < 0;
                ctx.V = (int)((r37 ^ r38) & (r37 ^ r39)) < 0;

                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614198u, true);
                    goto L_0200e976;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614176u, 2, true)
                + 0;

                ctx.R5 = ctx.R5 + 48u;

                Scheduler.Cycles += CPUTiming.JumpCycles(33614210u, true);
                goto L_0200e982;

                L_0200e976:
                Scheduler.Cycles += CPUTiming.FetchCycles(33614176u, 3, true)
                + 0;
                // For digit values of 10 and up, conversion 120 adds 87 (11 becomes 98, 'b'), and
                // every other conversion adds 55 (11 becomes 66, 'B').
                ctx.R0 = Loads.Word((ctx.R13 + 8u));

                uint r3a = ctx.R0 - 120u;

                ctx.Z = r3a == 0u;

                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614208u, true);
                    goto L_0200e980;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614176u, 2, true)
                + 0;

                ctx.R5 = ctx.R5 + 87u;

                Scheduler.Cycles += CPUTiming.JumpCycles(33614210u, true);
                goto L_0200e982;

                L_0200e980:
                Scheduler.Cycles += CPUTiming.FetchCycles(33614208u, 1, true)
                + 0;
                ctx.R5 = ctx.R5 + 55u;

                L_0200e982:
                Scheduler.Cycles += CPUTiming.FetchCycles(33614208u, 5, true)
                + 0;
                // Each digit is stored one byte below the previous one, so the most significant
                // digit ends up first in memory.
                ctx.R4 = ctx.R4 - 1u;

                ctx.R7 = ctx.R7 + 1u;

                Memory.Write8(ctx.R4, (byte)ctx.R5);

                // The loop repeats until the next value is 0, so each entry into the loop writes
                // at least one digit, even for a zero value.
                uint r3b = ctx.R6;
                ctx.Z = r3b == 0u;

                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614170u, true);
                    goto L_0200e95a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614208u, 3, true)
                + 0;

                // Base 8 with the SP+4 flag set adds a leading '0', unless the most significant
                // digit written is already '0' (48).
                ctx.R0 = Loads.Word((ctx.R13 + 28u));

                uint r3c = ctx.R0 - 8u;

                ctx.Z = r3c == 0u;

                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614246u, true);
                    goto L_0200e9a6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614208u, 3, true)
                + 0;

                ctx.R0 = Loads.Word((ctx.R13 + 4u));

                uint r3d = ctx.R0;
                ctx.Z = r3d == 0u;

                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614246u, true);
                    goto L_0200e9a6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614208u, 3, true)
                + 0;

                ctx.R0 = Memory.Read8(ctx.R4);

                uint r3e = ctx.R0 - 48u;
                ctx.Z = r3e == 0u;

                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614246u, true);
                    goto L_0200e9a6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614208u, 1, true)
                + CPUTiming.FetchCycles(33614240u, 3, true)
                + 0;

                ctx.R4 = ctx.R4 - 1u;

                ctx.R0 = 48u;

                Memory.Write8(ctx.R4, (byte)ctx.R0);

                ctx.R7 = ctx.R7 + 1u;

                // Byte 0 of R2 equal to 2 replaces the minimum count with the width from SP+12.
                // The count is reduced by one for a sign and by two for a base-16 prefix, so the
                // whole field fills the width. Example: width 8 with a negative value gives 7
                // digits plus '-'.
                L_0200e9a6:
                Scheduler.Cycles += CPUTiming.FetchCycles(33614240u, 4, true)
                + 0;
                ctx.R0 = ctx.R13 + 64u;

                ctx.R0 = Memory.Read8(ctx.R0);

                uint r3f = ctx.R0 - 2u;
                ctx.Z = r3f == 0u;

                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614294u, true);
                    goto L_0200e9d6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614240u, 5, true)
                + 0;

                ctx.R0 = Loads.Word((ctx.R13 + 12u));

                Memory.Write32((ctx.R13 + 20u), ctx.R0);

                ctx.R0 = Loads.Word((ctx.R13 + 24u));

                uint r40 = ctx.R0;
                ctx.Z = r40 == 0u;

                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614270u, true);
                    goto L_0200e9be;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614240u, 3, true)
                + 0;

                ctx.R0 = Loads.Word((ctx.R13 + 16u));

                uint r41 = ctx.R0;
                ctx.Z = r41 == 0u;

                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614276u, true);
                    goto L_0200e9c4;
                }

                // Reserves one position for the sign character when the value is negative or a
                // sign mode is set.
                L_0200e9be:
                Scheduler.Cycles += CPUTiming.FetchCycles(33614240u, 1, true)
                + CPUTiming.FetchCycles(33614272u, 2, true)
                + 0;

                ctx.R0 = Loads.Word((ctx.R13 + 20u));

                ctx.R0 = ctx.R0 - 1u;

                Memory.Write32((ctx.R13 + 20u), ctx.R0);

                // Reserves two positions for the base-16 prefix when the SP+4 flag is set.
                L_0200e9c4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33614272u, 3, true)
                + 0;
                ctx.R0 = Loads.Word((ctx.R13 + 28u));

                uint r42 = ctx.R0 - 16u;
                ctx.Z = r42 == 0u;

                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614294u, true);
                    goto L_0200e9d6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614272u, 3, true)
                + 0;

                ctx.R0 = Loads.Word((ctx.R13 + 4u));

                uint r43 = ctx.R0;
                ctx.Z = r43 == 0u;

                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614294u, true);
                    goto L_0200e9d6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614272u, 3, true)
                + 0;

                ctx.R0 = Loads.Word((ctx.R13 + 20u));

                ctx.R0 = ctx.R0 - 2u;

                Memory.Write32((ctx.R13 + 20u), ctx.R0);

                // Length check: R1 = (original end - R4) + minimum count, where end - R4 covers
                // the digits written plus the terminator. Example: 3 digits (4 bytes) with a count
                // of 506 gives 510, which is above 509, so the routine returns 0. The compare is
                // signed.
                L_0200e9d6:
                Scheduler.Cycles += CPUTiming.FetchCycles(33614272u, 5, true)
                + CPUTiming.FetchCycles(33614304u, 2, true)
                + 0;
                ctx.R0 = Loads.Word((ctx.R13 + 0u));

                ctx.R1 = ctx.R0 - ctx.R4;

                ctx.R0 = Loads.Word((ctx.R13 + 20u));

                ctx.R1 = ctx.R0 + ctx.R1;

                // 509 comes from a literal word at 0x0200EA4C, so the read cost of that address is
                // charged here.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33614412u);
                ctx.R0 = 509u;

                uint r44 = ctx.R1;
                uint r45 = ctx.R0;
                uint r46 = r44 - r45;
                ctx.N = (int)(r46) < 0;
                ctx.Z = r46 == 0u;
                ctx.C = r44 >= r45;
                ctx.V = (int)((r44 ^ r45) & (r44 ^ r46)) < 0;

                if (ctx.Z || (ctx.N != ctx.V))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614320u, true);
                    goto L_0200e9f0;
                }
                Scheduler.Cycles += 2
                + CPUTiming.FetchCycles(33614304u, 6, true)
                + 0;

                // Over-limit exit: returns 0 in R0 through the same epilogue and return dispatch
                // as the other exits.
                ctx.R13 = ctx.R13 + 32u;

                uint r47 = 0u;
                ctx.N = (int)(r47) < 0;
                ctx.Z = r47 == 0u;
                ctx.R0 = r47;

                uint r48 = ctx.R13;
                uint r49 = r48;
                ctx.R3 = Memory.Read32(r49);
                ctx.R4 = Memory.Read32(r49 + 4u);
                ctx.R5 = Memory.Read32(r49 + 8u);
                ctx.R6 = Memory.Read32(r49 + 12u);
                ctx.R7 = Memory.Read32(r49 + 16u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r49, 5, false);
                ctx.R13 = r48 + 20u;

                uint r4a = ctx.R13;
                uint r4b = r4a;
                ctx.R3 = Memory.Read32(r4b);
                ctx.R13 = r4a + 4u;
                ctx.R13 = ctx.R13 + 16u;

                uint r4c = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(r4c, (r4c & 1u) != 0u);
                if ((r4c & 4294967294u) != _F08_)
                {
                    switch (r4c & 4294967294u)
                    {
                        case 33614064u: goto L_0200e8f0;
                        case 33614076u: goto L_0200e8fc;
                        case 33614092u: goto L_0200e90c;
                        case 33614098u: goto L_0200e912;
                        case 33614106u: goto L_0200e91a;
                        case 33614122u: goto L_0200e92a;
                        case 33614148u: goto L_0200e944;
                        case 33614154u: goto L_0200e94a;
                        case 33614158u: goto L_0200e94e;
                        case 33614162u: goto L_0200e952;
                        case 33614164u: goto L_0200e954;
                        case 33614170u: goto L_0200e95a;
                        case 33614198u: goto L_0200e976;
                        case 33614208u: goto L_0200e980;
                        case 33614210u: goto L_0200e982;
                        case 33614246u: goto L_0200e9a6;
                        case 33614270u: goto L_0200e9be;
                        case 33614276u: goto L_0200e9c4;
                        case 33614294u: goto L_0200e9d6;
                        case 33614320u: goto L_0200e9f0;
                        case 33614328u: goto L_0200e9f8;
                        case 33614340u: goto L_0200ea04;
                        case 33614364u: goto L_0200ea1c;
                        case 33614376u: goto L_0200ea28;
                        case 33614388u: goto L_0200ea34;
                        case 33614396u: goto L_0200ea3c;
                        case 33614398u: goto L_0200ea3e;
                    }
                    // The address passed to JumpError identifies this exit's return instruction.
                    // The other two exits pass their own addresses.
                    if ((r4c & 4294967294u) - 33613990u < 426u) throw Recomp.JumpError("FUN_0200E8A4", 33614318u, r4c);
                    uint r4d = ctx.R14;
                    Recomp.IndirectJump(ctx, r4c);
                    Recomp.TailJump(ctx, r4d, _F08_);
                }

                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((r4c & 1u) << 5), 0xFF); return;

                // Zero padding writes 48 ('0') before the digits until R7 reaches the minimum
                // count. For example, 42 with a count of 5 becomes 00042. A count at or below the
                // digit count adds nothing.
                L_0200e9f0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33614304u, 3, true)
                + 0;
                ctx.R0 = Loads.Word((ctx.R13 + 20u));

                uint r4e = ctx.R7;
                uint r4f = ctx.R0;
                uint r50 = r4e - r4f;
                ctx.N = (int)(r50) < 0;
                ctx.V = (int)((r4e ^ r4f) & (r4e ^ r50)) < 0;

                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614340u, true);
                    goto L_0200ea04;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614304u, 1, true)
                + 0;

                ctx.R1 = 48u;

                L_0200e9f8:
                Scheduler.Cycles += CPUTiming.FetchCycles(33614304u, 4, true)
                + CPUTiming.FetchCycles(33614336u, 2, true)
                + 0;
                // Padding loop head; it checks scheduler events on each pass, like the digit loop.
                Recomp.NoteBlock(ctx, 33614328u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33614328u);
                ctx.R0 = Loads.Word((ctx.R13 + 20u));

                ctx.R4 = ctx.R4 - 1u;

                ctx.R7 = ctx.R7 + 1u;

                Memory.Write8(ctx.R4, (byte)ctx.R1);

                uint r51 = ctx.R7;
                uint r52 = ctx.R0;
                uint r53 = r51 - r52;
                ctx.N = (int)(r53) < 0;
                ctx.V = (int)((r51 ^ r52) & (r51 ^ r53)) < 0;

                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614328u, true);
                    goto L_0200e9f8;
                }

                // Base 16 with the SP+4 flag set prepends '0' followed by the conversion character
                // itself, giving 0x or 0X. These two bytes are not counted in R7.
                L_0200ea04:
                Scheduler.Cycles += CPUTiming.FetchCycles(33614336u, 3, true)
                + 0;
                ctx.R0 = Loads.Word((ctx.R13 + 28u));

                uint r54 = ctx.R0 - 16u;
                ctx.Z = r54 == 0u;

                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614364u, true);
                    goto L_0200ea1c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614336u, 3, true)
                + 0;

                ctx.R0 = Loads.Word((ctx.R13 + 4u));

                uint r55 = ctx.R0;
                ctx.Z = r55 == 0u;

                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614364u, true);
                    goto L_0200ea1c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614336u, 6, true)
                + 0;

                ctx.R0 = Loads.Word((ctx.R13 + 8u));

                ctx.R1 = ctx.R4 - 1u;

                Memory.Write8(ctx.R1, (byte)ctx.R0);

                ctx.R4 = ctx.R4 - 2u;

                ctx.R0 = 48u;

                Memory.Write8(ctx.R4, (byte)ctx.R0);

                // Sign: a negative value gets 45 ('-'). Otherwise sign mode 1 gives 43 ('+'), mode
                // 2 gives 32 (' '), and any other mode writes nothing.
                L_0200ea1c:
                Scheduler.Cycles += CPUTiming.FetchCycles(33614336u, 2, true)
                + CPUTiming.FetchCycles(33614368u, 1, true)
                + 0;
                ctx.R0 = Loads.Word((ctx.R13 + 24u));

                uint r56 = ctx.R0;
                ctx.Z = r56 == 0u;

                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614376u, true);
                    goto L_0200ea28;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614368u, 3, true)
                + 0;

                ctx.R4 = ctx.R4 - 1u;
                ctx.R0 = 45u;

                Scheduler.Cycles += CPUTiming.JumpCycles(33614396u, true);
                goto L_0200ea3c;

                L_0200ea28:
                Scheduler.Cycles += CPUTiming.FetchCycles(33614368u, 3, true)
                + 0;
                ctx.R0 = Loads.Word((ctx.R13 + 16u));

                uint r57 = ctx.R0 - 1u;

                ctx.Z = r57 == 0u;

                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614388u, true);
                    goto L_0200ea34;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614368u, 3, true)
                + 0;

                ctx.R4 = ctx.R4 - 1u;
                ctx.R0 = 43u;

                Scheduler.Cycles += CPUTiming.JumpCycles(33614396u, true);
                goto L_0200ea3c;

                // R0 still holds the sign mode loaded at L_0200ea28.
                L_0200ea34:
                Scheduler.Cycles += CPUTiming.FetchCycles(33614368u, 2, true)
                + 0;

                uint r58 = ctx.R0 - 2u;
                ctx.Z = r58 == 0u;

                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33614398u, true);
                    goto L_0200ea3e;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33614368u, 2, true)
                + 0;

                ctx.R4 = ctx.R4 - 1u;
                ctx.R0 = 32u;

                L_0200ea3c:
                Scheduler.Cycles += CPUTiming.FetchCycles(33614368u, 1, true)
                + 0;
                Memory.Write8(ctx.R4, (byte)ctx.R0);

                // Result: R0 = R4, the address of the first character of the finished text,
                // followed by the usual epilogue.
                L_0200ea3e:
                Scheduler.Cycles += 2
                + CPUTiming.FetchCycles(33614368u, 1, true)
                + CPUTiming.FetchCycles(33614400u, 5, true)
                + 0;

                uint r59 = ctx.R4;
                uint r5a = 0u;
                uint r5b = r59 + r5a;
                ctx.N = (int)(r5b) < 0;
                ctx.Z = r5b == 0u;
                ctx.C = r5b < r59;
                ctx.V = (int)((r59 ^ r5b) & (r5a ^ r5b)) < 0;
                ctx.R0 = r5b;

                ctx.R13 = ctx.R13 + 32u;

                uint r5c = ctx.R13;
                uint r5d = r5c;
                ctx.R3 = Memory.Read32(r5d);
                ctx.R4 = Memory.Read32(r5d + 4u);
                ctx.R5 = Memory.Read32(r5d + 8u);
                ctx.R6 = Memory.Read32(r5d + 12u);
                ctx.R7 = Memory.Read32(r5d + 16u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r5d, 5, false);
                ctx.R13 = r5c + 20u;

                uint r5e = ctx.R13;
                uint r5f = r5e;
                ctx.R3 = Memory.Read32(r5f);
                ctx.R13 = r5e + 4u;
                ctx.R13 = ctx.R13 + 16u;

                // Third exit, using the same return dispatch as the two exits above.
                uint r60 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(r60, (r60 & 1u) != 0u);
                if ((r60 & 4294967294u) != _F08_)
                {
                    switch (r60 & 4294967294u)
                    {
                        case 33614064u: goto L_0200e8f0;
                        case 33614076u: goto L_0200e8fc;
                        case 33614092u: goto L_0200e90c;
                        case 33614098u: goto L_0200e912;
                        case 33614106u: goto L_0200e91a;
                        case 33614122u: goto L_0200e92a;
                        case 33614148u: goto L_0200e944;
                        case 33614154u: goto L_0200e94a;
                        case 33614158u: goto L_0200e94e;
                        case 33614162u: goto L_0200e952;
                        case 33614164u: goto L_0200e954;
                        case 33614170u: goto L_0200e95a;
                        case 33614198u: goto L_0200e976;
                        case 33614208u: goto L_0200e980;
                        case 33614210u: goto L_0200e982;
                        case 33614246u: goto L_0200e9a6;
                        case 33614270u: goto L_0200e9be;
                        case 33614276u: goto L_0200e9c4;
                        case 33614294u: goto L_0200e9d6;
                        case 33614320u: goto L_0200e9f0;
                        case 33614328u: goto L_0200e9f8;
                        case 33614340u: goto L_0200ea04;
                        case 33614364u: goto L_0200ea1c;
                        case 33614376u: goto L_0200ea28;
                        case 33614388u: goto L_0200ea34;
                        case 33614396u: goto L_0200ea3c;
                        case 33614398u: goto L_0200ea3e;
                    }
                    if ((r60 & 4294967294u) - 33613990u < 426u) throw Recomp.JumpError("FUN_0200E8A4", 33614408u, r60);
                    uint r61 = ctx.R14;
                    Recomp.IndirectJump(ctx, r60);
                    Recomp.TailJump(ctx, r61, _F08_);
                }

                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((r60 & 1u) << 5), 0xFF); return;
            }
        }
    }
}
