/*
 * Reads the next 16-bit character from a cursor whose address is in R2 and stores that cursor back
 * advanced by 2. It maps the character through a jump table to one of fourteen 64-byte slots
 * starting at 0x02128350. It then appends that slot's zero-terminated halfword string to a
 * destination whose cursor address is in R1. Characters outside 0x30..0x4E, and table entries that
 * land on the return-0 block, give R0 = 0, while a finished copy gives R0 = 1. Blocks are gotos on
 * labels named after their addresses, and each return goes through a bx lr check against the LR
 * captured at entry.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Original function address: 0x02025944
        /// </summary>
        public static void FUN_02025944(RecompContext ctx)
        {
            NoteEntry(0x02025944);
            // LR is kept with the Thumb bit cleared so each bx lr can tell a plain return from a
            // redirected one.
            uint staticReturn = ctx.R14 & ~1u;

            // Check for a rare special case that we will resume execution from
            if (HasPendingResume)
            {
                // When execution is being resumed inside this function, jump straight to the
                // matching block start; only the addresses listed here can be resumed, and they
                // are tried in address order.
                if (TakePendingResume(0x0202599c)) goto r0202599c;
                if (TakePendingResume(0x020259a0)) goto r020259a0;
                if (TakePendingResume(0x020259a4)) goto r020259a4;
                if (TakePendingResume(0x020259a8)) goto r020259a8;
                if (TakePendingResume(0x020259ac)) goto r020259ac;
                if (TakePendingResume(0x020259b0)) goto r020259b0;
                if (TakePendingResume(0x020259b4)) goto r020259b4;
                if (TakePendingResume(0x020259b8)) goto r020259b8;
                if (TakePendingResume(0x020259bc)) goto r020259bc;
                if (TakePendingResume(0x020259c0)) goto r020259c0;
                if (TakePendingResume(0x020259c4)) goto r020259c4;
                if (TakePendingResume(0x020259c8)) goto r020259c8;
                if (TakePendingResume(0x020259cc)) goto r020259cc;
                if (TakePendingResume(0x020259d0)) goto r020259d0;
                if (TakePendingResume(0x020259d4)) goto r020259d4;
                if (TakePendingResume(0x020259d8)) goto r020259d8;
                if (TakePendingResume(0x020259e4)) goto r020259e4;
            }

            // Fetch cycles for the entry block are charged up front, against the 32-byte-aligned
            // region (0x02025940) that holds the block.
            Scheduler.Cycles += FetchCycles(0x02025940, 7, thumb: true);

            // Basic block entry
            NoteBlock(ctx, 0x02025944);

            // Event checking
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02025944);

            // ldr r3, [r2]
            ctx.R3 = Word(ctx.R2);

            // add r0, r3, #2
            ctx.R0 = ctx.R3 + 2;
            // str r0, [r2]
            Write32(ctx.R2, ctx.R0);

            // ldrh r0, [r3]
            ctx.R0 = Halfword(ctx.R3);

            // sub r0, #0x30
            ctx.R0 = ctx.R0 - 0x30;

            // cmp r0, #0x1e
            {
                // The earlier subtract is unsigned, so a character below 0x30 wraps to a huge
                // value and also fails this compare; e.g. 0x2F becomes 0xFFFFFFFF.
                uint a = ctx.R0;
                uint b = 0x1e;
                uint d = a - b;
                ctx.Z = d == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ d)) < 0;
            }

            // bhi 0x020259d4
            if (ctx.C && !ctx.Z)
            {
                // bhi is taken when the index is above 0x1E (C set and Z clear), so only
                // characters 0x30 through 0x4E reach the jump table; everything else returns 0.
                Scheduler.Cycles += JumpCycles(0x020259d4, true);
                goto r020259d4;
            }

            // Only the in-range path pays for the next six instructions.
            Scheduler.Cycles += FetchCycles(0x02025940, 6, thumb: true);

            // add r0, r0, r0
            {
                // Doubles the index into a byte offset, because the table holds 16-bit entries.
                uint a = ctx.R0;
                uint b = ctx.R0;
                uint d = a + b;
                ctx.V = (int)((a ^ d) & (b ^ d)) < 0;
                ctx.R0 = d;
            }

            // add r0, pc
            ctx.R0 = ctx.R0 + 0x02025958;

            // ldrh r0, [r0, #0x6]
            ctx.R0 = Halfword(ctx.R0 + 6);

            // lsl r0, r0, #0x10
            ctx.R0 = ctx.R0 << 16;

            // asr r0, r0, #0x10
            {
                // Shifting left then arithmetic-right by 16 sign-extends the table entry, so an
                // entry can encode a negative offset. Index k therefore reads its entry from
                // 0x0202595e + 2k.
                var t = ctx.R0;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                ctx.C = (t & 0x8000) != 0;
            }

            // add pc, r0
            uint targ = 0x02025960 + ctx.R0;

            // The target is PC-relative: 0x02025960 plus the signed entry. For example, an entry
            // of 0x3C lands on 0x0202599c, the first slot block.
            Scheduler.Cycles += JumpCycles(targ, true);

            // Bit 0 is masked off before matching. Only the fourteen slot blocks and the return-0
            // block are accepted as targets.
            switch (targ & ~1u)
            {
                case 0x0202599c: goto r0202599c;
                case 0x020259a0: goto r020259a0;
                case 0x020259a4: goto r020259a4;
                case 0x020259a8: goto r020259a8;
                case 0x020259ac: goto r020259ac;
                case 0x020259b0: goto r020259b0;
                case 0x020259b4: goto r020259b4;
                case 0x020259b8: goto r020259b8;
                case 0x020259bc: goto r020259bc;
                case 0x020259c0: goto r020259c0;
                case 0x020259c4: goto r020259c4;
                case 0x020259c8: goto r020259c8;
                case 0x020259cc: goto r020259cc;
                case 0x020259d0: goto r020259d0;
                case 0x020259d4: goto r020259d4;
            }

            // A computed target with no matching label is raised as an error tagged with the
            // address of the add pc instruction.
            throw SwitchError("FUN_02025944", 0x0202595c, targ);

        // Each slot block only sets R3 to its slot base, then joins the shared loop test at
        // 0x020259e4. The bases are 0x40 apart, from 0x02128350 up to 0x02128690.
        r0202599c:
            Scheduler.Cycles += FetchCycles(0x02025980, 2, thumb: true);
            // Loading the constant is charged as a word read from the literal-pool entry that
            // holds it.
            Scheduler.Cycles += ReadWordCycles(0x020259f0);

            // ldr r3, =0x02128350
            ctx.R3 = 0x02128350;

            Scheduler.Cycles += JumpCycles(0x020259e4, true);
            goto r020259e4;

        r020259a0:
            Scheduler.Cycles += FetchCycles(0x020259a0, 2, thumb: true);
            Scheduler.Cycles += ReadWordCycles(0x020259f4);

            // ldr r3, =0x02128390
            ctx.R3 = 0x02128390;

            Scheduler.Cycles += JumpCycles(0x020259e4, true);
            goto r020259e4;

        r020259a4:
            Scheduler.Cycles += FetchCycles(0x020259a0, 2, thumb: true);
            Scheduler.Cycles += ReadWordCycles(0x020259f8);

            // ldr r3, =0x021283d0
            ctx.R3 = 0x021283d0;

            Scheduler.Cycles += JumpCycles(0x020259e4, true);
            goto r020259e4;

        r020259a8:
            Scheduler.Cycles += FetchCycles(0x020259a0, 2, thumb: true);
            Scheduler.Cycles += ReadWordCycles(0x020259fc);

            // ldr r3, =0x02128410
            ctx.R3 = 0x02128410;

            Scheduler.Cycles += JumpCycles(0x020259e4, true);
            goto r020259e4;

        r020259ac:
            Scheduler.Cycles += FetchCycles(0x020259a0, 2, thumb: true);
            Scheduler.Cycles += ReadWordCycles(0x02025a00);

            // ldr r3, =0x02128450
            ctx.R3 = 0x02128450;

            Scheduler.Cycles += JumpCycles(0x020259e4, true);
            goto r020259e4;

        r020259b0:
            Scheduler.Cycles += FetchCycles(0x020259a0, 2, thumb: true);
            Scheduler.Cycles += ReadWordCycles(0x02025a04);

            // ldr r3, =0x02128490
            ctx.R3 = 0x02128490;

            Scheduler.Cycles += JumpCycles(0x020259e4, true);
            goto r020259e4;

        r020259b4:
            Scheduler.Cycles += FetchCycles(0x020259a0, 2, thumb: true);
            Scheduler.Cycles += ReadWordCycles(0x02025a08);

            // ldr r3, =0x021284d0
            ctx.R3 = 0x021284d0;

            Scheduler.Cycles += JumpCycles(0x020259e4, true);
            goto r020259e4;

        r020259b8:
            Scheduler.Cycles += FetchCycles(0x020259a0, 2, thumb: true);
            Scheduler.Cycles += ReadWordCycles(0x02025a0c);

            // ldr r3, =0x02128510
            ctx.R3 = 0x02128510;

            Scheduler.Cycles += JumpCycles(0x020259e4, true);
            goto r020259e4;

        r020259bc:
            Scheduler.Cycles += FetchCycles(0x020259a0, 2, thumb: true);
            Scheduler.Cycles += ReadWordCycles(0x02025a10);

            // ldr r3, =0x02128550
            ctx.R3 = 0x02128550;

            Scheduler.Cycles += JumpCycles(0x020259e4, true);
            goto r020259e4;

        // From here the fetch region changes to 0x020259c0, because these blocks lie in the next
        // 32-byte-aligned range.
        r020259c0:
            Scheduler.Cycles += FetchCycles(0x020259c0, 2, thumb: true);
            Scheduler.Cycles += ReadWordCycles(0x02025a14);

            // ldr r3, =0x02128590
            ctx.R3 = 0x02128590;

            Scheduler.Cycles += JumpCycles(0x020259e4, true);
            goto r020259e4;

        r020259c4:
            Scheduler.Cycles += FetchCycles(0x020259c0, 2, thumb: true);
            Scheduler.Cycles += ReadWordCycles(0x02025a18);

            // ldr r3, =0x021285d0
            ctx.R3 = 0x021285d0;

            Scheduler.Cycles += JumpCycles(0x020259e4, true);
            goto r020259e4;

        r020259c8:
            Scheduler.Cycles += FetchCycles(0x020259c0, 2, thumb: true);
            Scheduler.Cycles += ReadWordCycles(0x02025a1c);

            // ldr r3, =0x02128610
            ctx.R3 = 0x02128610;

            Scheduler.Cycles += JumpCycles(0x020259e4, true);
            goto r020259e4;

        r020259cc:
            Scheduler.Cycles += FetchCycles(0x020259c0, 2, thumb: true);
            Scheduler.Cycles += ReadWordCycles(0x02025a20);

            // ldr r3, =0x02128650
            ctx.R3 = 0x02128650;

            Scheduler.Cycles += JumpCycles(0x020259e4, true);
            goto r020259e4;

        r020259d0:
            Scheduler.Cycles += FetchCycles(0x020259c0, 2, thumb: true);
            Scheduler.Cycles += ReadWordCycles(0x02025a24);

            // ldr r3, =0x02128690
            ctx.R3 = 0x02128690;

            Scheduler.Cycles += JumpCycles(0x020259e4, true);
            goto r020259e4;

        // Return-0 path, reached by bhi or by a table entry pointing here. The source cursor at
        // [R2] has already been advanced, and the destination is untouched.
        r020259d4:
            Scheduler.Cycles += FetchCycles(0x020259c0, 2, thumb: true);

            // mov r0, #0x0
            {
                // mov with an immediate sets N and Z, but leaves C and V as they were.
                uint val = 0x0;
                ctx.N = (int)val < 0;
                ctx.Z = val == 0;
                ctx.R0 = val;
            }

            // bx lr
            {
                // If LR still matches the return address captured at entry, the function simply
                // returns. Otherwise the new target is dispatched below.
                var temp = ctx.R14;
                Scheduler.Cycles += JumpCycles(temp, (temp & 1) != 0);
                if ((temp & ~1u) != staticReturn)
                {
                    // A redirected LR that lands on a block start inside this function continues
                    // there.
                    switch (temp & ~1u)
                    {
                        case 0x0202599c: goto r0202599c;
                        case 0x020259a0: goto r020259a0;
                        case 0x020259a4: goto r020259a4;
                        case 0x020259a8: goto r020259a8;
                        case 0x020259ac: goto r020259ac;
                        case 0x020259b0: goto r020259b0;
                        case 0x020259b4: goto r020259b4;
                        case 0x020259b8: goto r020259b8;
                        case 0x020259bc: goto r020259bc;
                        case 0x020259c0: goto r020259c0;
                        case 0x020259c4: goto r020259c4;
                        case 0x020259c8: goto r020259c8;
                        case 0x020259cc: goto r020259cc;
                        case 0x020259d0: goto r020259d0;
                        case 0x020259d4: goto r020259d4;
                        case 0x020259d8: goto r020259d8;
                        case 0x020259e4: goto r020259e4;
                    }
                    // Unsigned range test: subtracting 0x02025946 makes lower addresses wrap to
                    // huge values. Only 0x02025946..0x02025A27 counts as inside, and an address
                    // there with no label throws.
                    if ((temp & ~1u) - 0x02025946u < 226u)
                        throw JumpError("FUN_02025944", 0x020259d6, temp);
                    // Targets outside the function go to IndirectJump, and the saved LR is handed
                    // to TailJump along with staticReturn.
                    var ret = ctx.R14;
                    IndirectJump(ctx, temp);
                    TailJump(ctx, ret, staticReturn);
                }
                // Copies bit 0 of LR into CPSR bit 5, the Thumb state flag; the mask 0xffffffdf
                // clears just that bit.
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | (ctx.R14 & 1) << 5, 255);
            }
            return;

        // Copy-loop body, fetched across two regions: four instructions in 0x020259c0 and two in
        // 0x020259e0. It reads the destination cursor from [R1], stores it back advanced by 2,
        // writes the current slot halfword at the old cursor, then advances R3.
        r020259d8:
            Scheduler.Cycles += FetchCycles(0x020259c0, 4, thumb: true) + FetchCycles(0x020259e0, 2, thumb: true);

            // Basic block entry
            NoteBlock(ctx, 0x020259d8);

            // Event checking
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x020259d8);

            // ldr r2, [r1]
            ctx.R2 = Word(ctx.R1);

            // add r0, r2, #2
            ctx.R0 = ctx.R2 + 2;
            // str r0, [r1]
            Write32(ctx.R1, ctx.R0);

            // ldrh r0, [r3]
            ctx.R0 = Halfword(ctx.R3);

            // add r3, r3, #2
            ctx.R3 = ctx.R3 + 2;
            // strh r0, [r2]
            Write16(ctx.R2, (ushort)ctx.R0);

        // Loop test shared by all slot blocks; an empty slot copies nothing and still returns 1.
        // For a slot holding 'A','B',0, the body runs twice, the cursor at [R1] moves by 4, and R3
        // ends on the zero.
        r020259e4:
            Scheduler.Cycles += FetchCycles(0x020259e0, 3, thumb: true);

            // ldrh r0, [r3]
            ctx.R0 = Halfword(ctx.R3);

            // cmp r0, #0x0
            {
                uint a = ctx.R0;
                uint b = 0x0;
                uint val = a - b;
                ctx.Z = val == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ val)) < 0;
            }

            // bne 0x020259d8
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x020259d8, true);
                goto r020259d8;
            }

            // Reached on the terminator, which is never written to the destination.
            Scheduler.Cycles += FetchCycles(0x020259e0, 2, thumb: true);

            // mov r0, #0x1
            {
                uint val = 0x1;
                ctx.N = (int)val < 0;
                ctx.Z = val == 0;
                ctx.R0 = val;
            }

            // bx lr
            {
                // Same return handling as the return-0 path; only the error tag differs.
                var temp = ctx.R14;
                Scheduler.Cycles += JumpCycles(temp, (temp & 1) != 0);
                if ((temp & ~1u) != staticReturn)
                {
                    switch (temp & ~1u)
                    {
                        case 0x0202599c: goto r0202599c;
                        case 0x020259a0: goto r020259a0;
                        case 0x020259a4: goto r020259a4;
                        case 0x020259a8: goto r020259a8;
                        case 0x020259ac: goto r020259ac;
                        case 0x020259b0: goto r020259b0;
                        case 0x020259b4: goto r020259b4;
                        case 0x020259b8: goto r020259b8;
                        case 0x020259bc: goto r020259bc;
                        case 0x020259c0: goto r020259c0;
                        case 0x020259c4: goto r020259c4;
                        case 0x020259c8: goto r020259c8;
                        case 0x020259cc: goto r020259cc;
                        case 0x020259d0: goto r020259d0;
                        case 0x020259d4: goto r020259d4;
                        case 0x020259d8: goto r020259d8;
                        case 0x020259e4: goto r020259e4;
                    }
                    if ((temp & ~1u) - 0x02025946u < 226u)
                        throw JumpError("FUN_02025944", 0x020259ec, temp);
                    var ret = ctx.R14;
                    IndirectJump(ctx, temp);
                    TailJump(ctx, ret, staticReturn);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | (ctx.R14 & 1) << 5, 255);
            }
            return;
        }
    }

}
