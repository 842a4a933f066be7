/*
 * Searches the NUL-terminated byte string at R0 for the first occurrence of the NUL-terminated
 * byte string at R1, and returns the address of the match in R0. R0 comes back unchanged when R1
 * is zero or points at an empty string, and it comes back as 0 when the haystack runs out first.
 * Control moves through labelled blocks named after guest addresses, and each block adds fetch
 * cycles and lets the scheduler run due events. R3–R6 are saved on the emulated stack and restored
 * at both exits. A pending resume can re-enter at any labelled block, and each return through LR
 * either leaves, re-enters a block or hands off to an indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_0200FFC8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0200FFC8);
                // Holds the caller's return address with the Thumb bit cleared, so the exit paths
                // can tell a plain return from a jump elsewhere.
                uint tailRet = ctx.R14 & ~1u;
                // A pending resume re-enters at the block whose address TakePendingResume accepts,
                // which skips the push and the entry checks and continues with whatever registers
                // and stack ctx holds.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0200FFDC)) goto L_0200FFDC;
                    if (Recomp.TakePendingResume(0x0200FFE4)) goto L_0200FFE4;
                    if (Recomp.TakePendingResume(0x0200FFF4)) goto L_0200FFF4;
                    if (Recomp.TakePendingResume(0x0200FFFE)) goto L_0200FFFE;
                    if (Recomp.TakePendingResume(0x02010006)) goto L_02010006;
                    if (Recomp.TakePendingResume(0x02010008)) goto L_02010008;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FFC0u, 3, true);
                Recomp.NoteBlock(ctx, 0x0200FFC8u);
                // Events run once the cycle count reaches the next scheduled event, and each block
                // repeats this check at its own address.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200FFC8u);

                // push {r3,r4,r5,r6}
                Memory.Write32(ctx.R13 - 16, ctx.R3);
                Memory.Write32(ctx.R13 - 12, ctx.R4);
                Memory.Write32(ctx.R13 - 8, ctx.R5);
                Memory.Write32(ctx.R13 - 4, ctx.R6);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 16, 4, true);
                ctx.R13 -= 16;

                // cmp r1,#0x0
                {
                    uint _opa = ctx.R1;
                    uint _opb = 0u;
                    uint _diff = _opa - _opb;
                    ctx.N = (int)_diff < 0;
                    ctx.Z = _diff == 0;
                    ctx.C = _opa >= _opb;
                    // Overflow is set when the operands differ in sign and the result's sign
                    // differs from the first operand; with a zero second operand V is always false
                    // and C always true.
                    ctx.V = (int)((_opa ^ _opb) & (_opa ^ _diff)) < 0;
                }

                // beq 0x02010008
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02010008u, true); goto L_02010008; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FFC0u, 3, true);

                // ldrb r3,[r1]
                ctx.R3 = Memory.Read8(ctx.R1);

                // cmp r3,#0x0
                {
                    uint _opa = ctx.R3;
                    uint _opb = 0u;
                    uint _diff = _opa - _opb;
                    ctx.N = (int)_diff < 0;
                    ctx.Z = _diff == 0;
                    ctx.C = _opa >= _opb;
                    ctx.V = (int)((_opa ^ _opb) & (_opa ^ _diff)) < 0;
                }

                // beq 0x02010008
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02010008u, true); goto L_02010008; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FFC0u, 4, true);

                // add r2,r0,#0x1
                ctx.R2 = ctx.R0 + 0x1;

                // ldrb r0,[r0]
                ctx.R0 = Memory.Read8(ctx.R0);

                // cmp r0,#0x0
                {
                    uint _opa = ctx.R0;
                    uint _opb = 0u;
                    uint _diff = _opa - _opb;
                    ctx.Z = _diff == 0;
                    ctx.C = _opa >= _opb;
                    ctx.V = (int)((_opa ^ _opb) & (_opa ^ _diff)) < 0;
                }

                // beq 0x02010006
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02010006u, true); goto L_02010006; }

            // Outer loop: compares the current haystack byte with the needle's first byte, which
            // R3 keeps for the whole search.
            L_0200FFDC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FFC0u, 2, true);
                Recomp.NoteBlock(ctx, 0x0200FFDCu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200FFDCu);

                // cmp r0,r3
                {
                    uint _diff = ctx.R0 - ctx.R3;
                    ctx.Z = _diff == 0;
                }

                // bne 0x0200FFFE
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FFFEu, true); goto L_0200FFFE; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FFE0u, 2, true);

                // mov r6,r2
                ctx.R6 = ctx.R2;

                // add r5,r1,#0x1
                ctx.R5 = ctx.R1 + 0x1;

            // Both pointers advance before the comparison, so R0 and R4 hold the bytes just read.
            L_0200FFE4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FFE0u, 6, true);
                Recomp.NoteBlock(ctx, 0x0200FFE4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200FFE4u);

                // ldrb r4,[r5]
                ctx.R4 = Memory.Read8(ctx.R5);

                // ldrb r0,[r6]
                ctx.R0 = Memory.Read8(ctx.R6);

                // add r5,r5,#0x1
                ctx.R5 = ctx.R5 + 0x1;

                // add r6,r6,#0x1
                ctx.R6 = ctx.R6 + 0x1;

                // cmp r0,r4
                {
                    uint _diff = ctx.R0 - ctx.R4;
                    ctx.Z = _diff == 0;
                }

                // bne 0x0200FFF4
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FFF4u, true); goto L_0200FFF4; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FFE0u, 2, true);

                // cmp r0,#0x0
                ctx.Z = ctx.R0 == 0;

                // bne 0x0200FFE4
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FFE4u, true); goto L_0200FFE4; }

            // Reached on a mismatch or after a shared terminator; only a needle byte of zero means
            // the whole needle matched.
            L_0200FFF4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FFE0u, 2, true);

                // cmp r4,#0x0
                ctx.Z = ctx.R4 == 0;

                // bne 0x0200FFFE
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FFFEu, true); goto L_0200FFFE; }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200FFE0u, 3, true);

                // subs r0,r2,#0x1
                {
                    uint _opa = ctx.R2;
                    uint _opb = 1u;
                    uint _diff = _opa - _opb;
                    ctx.N = (int)_diff < 0;
                    ctx.Z = _diff == 0;
                    ctx.C = _opa >= _opb;
                    ctx.V = (int)((_opa ^ _opb) & (_opa ^ _diff)) < 0;
                    ctx.R0 = _diff;
                }

                // pop {r3,r4,r5,r6}
                ctx.R3 = Memory.Read32(ctx.R13);
                ctx.R4 = Memory.Read32(ctx.R13 + 4);
                ctx.R5 = Memory.Read32(ctx.R13 + 8);
                ctx.R6 = Memory.Read32(ctx.R13 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, false);
                ctx.R13 += 16;

                // bx lr
                uint _rc = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_rc, (_rc & 1) != 0);
                // A return address other than the entry LR is routed: block addresses of this
                // routine resume there, other addresses in its range throw, and anything else goes
                // through IndirectJump and then TailJump with the entry return address.
                if ((_rc & ~1u) != tailRet)
                {
                    uint _rcBase = _rc & ~1u;
                    switch (_rcBase)
                    {
                        case 0x0200FFDCu: goto L_0200FFDC;
                        case 0x0200FFE4u: goto L_0200FFE4;
                        case 0x0200FFF4u: goto L_0200FFF4;
                        case 0x0200FFFEu: goto L_0200FFFE;
                        case 0x02010006u: goto L_02010006;
                        case 0x02010008u: goto L_02010008;
                    }
                    // Addresses in this range that match no block cannot be resumed, so they raise
                    // a jump error tagged with this bx's address.
                    if (_rcBase >= 0x0200FFCAu && _rcBase < 0x0201000Cu)
                        throw Recomp.JumpError("FUN_0200FFC8", 0x0200FFFCu, _rc);
                    uint _retLr = ctx.R14;
                    Recomp.IndirectJump(ctx, _rc);
                    Recomp.TailJump(ctx, _retLr, tailRet);
                }
                // Bit 0 of LR becomes the CPSR Thumb bit (bit 5), so the caller continues in the
                // instruction set its return address selects.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 255);
                return;

            // Moves the scan one haystack byte on; R2 already points past the byte loaded here and
            // is bumped again, and reaching the terminator ends the search with no match.
            L_0200FFFE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FFE0u, 1, true) + CPUTiming.FetchCycles(0x02010000u, 3, true);

                // ldrb r0,[r2]
                ctx.R0 = Memory.Read8(ctx.R2);

                // add r2,r2,#0x1
                ctx.R2 = ctx.R2 + 0x1;

                // cmp r0,#0x0
                {
                    uint _opa = ctx.R0;
                    uint _opb = 0u;
                    uint _diff = _opa - _opb;
                    ctx.Z = _diff == 0;
                    ctx.C = _opa >= _opb;
                    ctx.V = (int)((_opa ^ _opb) & (_opa ^ _diff)) < 0;
                }

                // bne 0x0200FFDC
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FFDCu, true); goto L_0200FFDC; }

            // No match: R0 becomes 0, and only N and Z are updated, so C and V keep their earlier
            // values.
            L_02010006:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02010000u, 1, true);

                // movs r0,#0x0
                {
                    uint _movRes = 0u;
                    ctx.N = (int)_movRes < 0;
                    ctx.Z = _movRes == 0;
                    ctx.R0 = _movRes;
                }

            // Shared exit for the early returns, where R0 holds either the haystack pointer or 0.
            L_02010008:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02010000u, 2, true);

                // pop {r3,r4,r5,r6}
                ctx.R3 = Memory.Read32(ctx.R13);
                ctx.R4 = Memory.Read32(ctx.R13 + 4);
                ctx.R5 = Memory.Read32(ctx.R13 + 8);
                ctx.R6 = Memory.Read32(ctx.R13 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, false);
                ctx.R13 += 16;

                // bx lr
                uint _rcE = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_rcE, (_rcE & 1) != 0);
                // Same routing as the other exit, with its jump errors tagged by this bx's
                // address.
                if ((_rcE & ~1u) != tailRet)
                {
                    uint _rcBaseE = _rcE & ~1u;
                    switch (_rcBaseE)
                    {
                        case 0x0200FFDCu: goto L_0200FFDC;
                        case 0x0200FFE4u: goto L_0200FFE4;
                        case 0x0200FFF4u: goto L_0200FFF4;
                        case 0x0200FFFEu: goto L_0200FFFE;
                        case 0x02010006u: goto L_02010006;
                        case 0x02010008u: goto L_02010008;
                    }
                    if (_rcBaseE >= 0x0200FFCAu && _rcBaseE < 0x0201000Cu)
                        throw Recomp.JumpError("FUN_0200FFC8", 0x0201000Au, _rcE);
                    uint _retLrE = ctx.R14;
                    Recomp.IndirectJump(ctx, _rcE);
                    Recomp.TailJump(ctx, _retLrE, tailRet);
                }
                // As at the other exit, LR bit 0 sets the Thumb bit for the caller.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 255);
            }
        }
    }
}
