/*
 * Emulates a group of ARM7 guest code blocks as C# methods that work on the guest registers and
 * flags in a shared RecompContext, on guest memory through Loads and Memory, and on the global
 * Scheduler cycle counter. Each method records its entry address, adds cycle costs, and services
 * scheduler events once the counter reaches NextEvent. Ordinary calls set R14 to the return
 * address and run inside PushActiveCall/PopActiveCall. A pending resume lets a re-entered method
 * jump straight past such a call, and an unwind that cannot resume there makes the method return
 * at once. FUN_027E2314 and static_2_027E22F8 loop over R7, keeping in R10 the smallest unsigned
 * result of FUN_027E2980, then store it and fill stack slots that static_2_027E2360 reads.
 * static_2_027E2360 handles one entry addressed by R11, whose halfword index from 1 to 15 selects
 * a bit and a 64-bit table slot at R8, then advances R11 and continues in FUN_027E24E8.
 */
namespace RecompiledFuncs.ARM7;

using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /* Function start 2_027E1960 */
        public static void static_2_027E1960(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E1960);
            // Bit 0 of an ARM return address marks Thumb state, so it is cleared here; TailJump
            // receives this aligned copy together with the target captured later.
            uint savedR14 = ctx.R14 & ~1u;
            // The block's leading cost is charged first, so the event check below sees a counter
            // that already includes it.
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 0x027E1960);
            // Events are serviced only once the running cycle count reaches Scheduler.NextEvent,
            // and HandleEvents is passed the address of the block being run.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x027E1960);
            }

            /* GhidraMismatch: 0x027E1960 + 0x4 */
            /* GhidraMismatch: 0x027E1960 + 0x6 */
            /* GhidraMismatch: 0x027E1960 + 0x8 */
            /* GhidraMismatch: 0x027E1960 + 0xa */
            /* GhidraMismatch: 0x027E1960 + 0xc */
            /* GhidraMismatch: 0x027E1960 + 0xe */
            /* GhidraMismatch: 0x027E1960 + 0x10 */
            Scheduler.Cycles += 22;
            // The target is read from R14 before the call because FUN_027E290C may overwrite R14;
            // TailJump gets this pre-call value and the aligned copy saved on entry.
            uint targetPC = ctx.R14;
            Funcs.FUN_027E290C(ctx);
            Recomp.TailJump(ctx, targetPC, savedR14);
        }

        /* Function start 2_027E1B04 */
        public static void static_2_027E1B04(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E1B04);
            uint savedR14 = ctx.R14 & ~1u;
            // Short-circuit evaluation calls TakePendingResume only when a resume is pending. When
            // it reports 0x027E1B08, the call below is skipped and execution picks up just after
            // it; otherwise the block runs from the top.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x027E1B08))
            {
                Scheduler.Cycles += 4;
                Recomp.NoteBlock(ctx, 0x027E1B04);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x027E1B04);
                }

                Scheduler.Cycles += 4;
                // R14 is the return address the callee sees, and the same address is pushed as the
                // active call and used as the resume point after it.
                ctx.R14 = 0x027E1B08;
                Recomp.PushActiveCall(0x027E1B08);
                Funcs.FUN_037FE598(ctx);
                Recomp.PopActiveCall();
                // If the callee left an unwind in progress that cannot be resumed at this return
                // address, the method returns without running the rest, passing the unwind up to
                // its own caller.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E1B08))
                {
                    return;
                }
            }

            Scheduler.Cycles += 4;
            /* GhidraMismatch: 0x027E1B08 + 0x4 */
            /* GhidraMismatch: 0x027E1B08 + 0x6 */
            /* GhidraMismatch: 0x027E1B08 + 0x8 */
            /* GhidraMismatch: 0x027E1B08 + 0xa */
            /* GhidraMismatch: 0x027E1B08 + 0xc */
            /* GhidraMismatch: 0x027E1B08 + 0xe */
            /* GhidraMismatch: 0x027E1B08 + 0x10 */
            Scheduler.Cycles += 22;
            uint targetPC = ctx.R14;
            Funcs.FUN_027E2910(ctx);
            Recomp.TailJump(ctx, targetPC, savedR14);
        }

        /* Function start 2_027E22F8 */
        public static void static_2_027E22F8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E22F8);
            // On resume at 0x027E2308, the element read and the FUN_027E2980 call are skipped, and
            // execution continues at the compare that uses the R0 already returned.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x027E2308))
            {
                Scheduler.Cycles += 20;
                Recomp.NoteBlock(ctx, 0x027E22F8);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x027E22F8);
                }

                // 0x027E22F8 : ldrh    r1,[r9,#0x16]
                ctx.R1 = Loads.Halfword(ctx.R9 + (0x16));
                // The multiply cost varies with the multiplier R7 through CPUTiming.Multiply, on
                // top of 2 fixed cycles.
                Scheduler.Cycles += 2 + CPUTiming.Multiply(ctx.R7);
                uint product;
                {
                    uint __rn = ctx.R1;
                    uint __rm = ctx.R7;
                    // R1, the halfword at R9+0x16, acts as an element size. For R1 = 0x20 and R7 =
                    // 2, the product is 0x40, so the element starts at R11 + 0x40.
                    product = __rn * __rm;
                }

                {
                    // The byte at offset 3 of that element is loaded into R0 as the argument to
                    // FUN_027E2980.
                    uint __rn = product;
                    uint __rm = ctx.R11;
                    uint __res = __rn + __rm;
                    ctx.R0 = __res;
                }

                // 0x027E22FE : ldrb    r0,[r0,#0x3]
                ctx.R0 = Memory.Read8(ctx.R0 + (0x3));
                // 0x027E2300 : bl      FUN_027e2980
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027E2308;
                Recomp.PushActiveCall(0x027E2308);
                Funcs.FUN_027E2980(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E2308))
                {
                    return;
                }
            }

            // 0x027E2304 : cmp     r0,r10
            Scheduler.Cycles += 12;
            {
                // Unsigned compare of the returned value with the running minimum in R10: C is
                // clear exactly when R0 < R10.
                uint rn = ctx.R0;
                uint rm = ctx.R10;
                uint result = rn - rm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = rn >= rm;
                ctx.V = (int)((rn ^ rm) & (rn ^ result)) < 0;
            }

            // 0x027E2306 : movcc   r10,r0
            if (!ctx.C)
            {
                // Keeps the smaller value. With R10 = 5 and R0 = 3, C is clear and R10 becomes 3;
                // an equal or larger result leaves R10 unchanged.
                ctx.R10 = ctx.R0;
            }
            // 0x027E2308 : add     r7,r7,#0x1
            {
                // R7 is the loop index. After it is incremented, the block passes to FUN_027E2314,
                // which decides whether another iteration runs.
                uint __rn = ctx.R7;
                uint __rm = 0x1;
                uint __res = __rn + __rm;
                ctx.R7 = __res;
            }

            // 0x027E230A : b       LAB_027e2314
            Funcs.FUN_027E2314(ctx);
        }

        /* Function start 2_027E2314 */
        public static void FUN_027E2314(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E2314);
            uint savedR14 = ctx.R14 & ~1u;
            // The resume address 0x027E232C is shared with static_2_027E2328; both resume just
            // after the call to FUN_037FDADC.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x027E232C))
            {
                Scheduler.Cycles += 14;
                Recomp.NoteBlock(ctx, 0x027E2314);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x027E2314);
                }

                // 0x027E2314 : ldrh    r0,[r9,#0x14]
                ctx.R0 = Loads.Halfword(ctx.R9 + (0x14));
                // 0x027E2316 : cmp     r0,r7
                {
                    // The subtraction is R7 minus the count loaded from R9+0x14, so N != V below
                    // means R7 < count as signed values.
                    uint rn = ctx.R7;
                    uint rm = ctx.R0;
                    uint result = rn - rm;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = rn >= rm;
                    ctx.V = (int)((rn ^ rm) & (rn ^ result)) < 0;
                }

                // 0x027E2318 : bgt     LAB_027e22f8
                if (ctx.N != ctx.V)
                {
                    // The loop continues while R7 < count. For a count of 3, R7 = 2 branches back
                    // through static_2_027E22F8, and R7 = 3 falls through.
                    Scheduler.Cycles += 22;
                    uint targetPC = ctx.R14;
                    Funcs.static_2_027E22F8(ctx);
                    Recomp.TailJump(ctx, targetPC, savedR14);
                    return;
                }

                // Once the loop is done, the minimum in R10 is stored as a halfword at offset 0xBE
                // of the object whose pointer sits in stack slot 0xC.
                Scheduler.Cycles += 28;
                // 0x027E2322 : ldr     r0,[r13,#0xc]
                ctx.R0 = Loads.Word(ctx.R13 + (0xc));
                // 0x027E2324 : strh    r10,[r0,#0xbe]
                Memory.Write16(ctx.R0 + (0xbe), (ushort)ctx.R10);
                // 0x027E2326 : bl      FUN_037fdadc
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E232C;
                Recomp.PushActiveCall(0x027E232C);
                Funcs.FUN_037FDADC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E232C))
                {
                    return;
                }
            }

            // R0:R1 from FUN_037FDADC are kept as a 64-bit pair: the low word, with bit 0 forced
            // on, goes to slot 0x20 and the high word to slot 0x24. static_2_027E2360 copies this
            // pair into its table and subtracts stored pairs from it.
            Scheduler.Cycles += 126;
            // 0x027E232E : orr     r0,r0,#0x1
            {
                uint __rn = ctx.R0;
                uint __rm = 0x1;
                uint __res = __rn | __rm;
                ctx.R0 = __res;
            }

            // 0x027E2332 : str     r0,[r13,#0x20]
            Memory.Write32(ctx.R13 + (0x20), ctx.R0);
            // 0x027E2334 : mov     r0,#0x0
            ctx.R0 = 0x0;
            // 0x027E2338 : str     r0,[r13,#0x2c]
            Memory.Write32(ctx.R13 + (0x2c), ctx.R0);
            // 0x027E233A : ldrh    r0,[r6,#0x0]
            ctx.R0 = Loads.Halfword(ctx.R6 + (0x0));
            {
                // OR with zero leaves R1 as FUN_037FDADC returned it. Slot 0x2C was just zeroed as
                // the counter that the common tail of static_2_027E2360 increments. Slot 0x1C
                // holds the halfword at R6, which later has R4 << R7 ORed in.
                uint __rn = ctx.R1;
                uint __rm = 0x0;
                uint __res = __rn | __rm;
                ctx.R1 = __res;
            }

            // 0x027E2340 : str     r0,[r13,#0x1c]
            Memory.Write32(ctx.R13 + (0x1c), ctx.R0);
            // Slot 0x30 becomes 0x18000 minus the word read from guest address 0x027E2818;
            // static_2_027E2360 compares each entry's first halfword with it.
            ctx.R0 = Loads.Word(0x027E2818);
            // 0x027E233C : str     r1,[r13,#0x24]
            Memory.Write32(ctx.R13 + (0x24), ctx.R1);
            {
                uint rn = 0x18000;
                uint rm = ctx.R0;
                uint result = rn - rm;
                ctx.R0 = result;
            }

            {
                // R11 = R6 + 0xA is the first entry pointer; static_2_027E2360 advances it by the
                // halfword at R6+6 after each entry.
                uint __rn = ctx.R6;
                uint __rm = 0xa;
                uint __res = __rn + __rm;
                ctx.R11 = __res;
            }

            // 0x027E2352 : str     r0,[r13,#0x30]
            Memory.Write32(ctx.R13 + (0x30), ctx.R0);
            /* GhidraMismatch: 0x027E2354 + 0x0 */
            /* GhidraMismatch: 0x027E2354 + 0x2 */
            /* GhidraMismatch: 0x027E2354 + 0x4 */
            /* GhidraMismatch: 0x027E2354 + 0x8 */
            // 0x027E2356 : b       FUN_027e24e8
            Scheduler.Cycles += 22;
            // R14 is captured before the jump so that TailJump gets the caller's return address
            // even if FUN_027E24E8 changes R14.
            uint tailTargetPC = ctx.R14;
            Funcs.FUN_027E24E8(ctx);
            Recomp.TailJump(ctx, tailTargetPC, savedR14);
        }

        /* Function start 2_027E2328 */
        public static void static_2_027E2328(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E2328);
            uint savedR14 = ctx.R14 & ~1u;
            // Entered at the call to FUN_037FDADC. From that call on, it writes the same stack
            // slots and R11 as the tail of FUN_027E2314 before going to FUN_027E24E8.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x027E232C))
            {
                Scheduler.Cycles += 4;
                Recomp.NoteBlock(ctx, 0x027E2328);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x027E2328);
                }

                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E232C;
                Recomp.PushActiveCall(0x027E232C);
                Funcs.FUN_037FDADC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E232C))
                {
                    return;
                }
            }

            Scheduler.Cycles += 126;
            // 0x027E232E : orr     r0,r0,#0x1
            {
                uint __rn = ctx.R0;
                uint __rm = 0x1;
                uint __res = __rn | __rm;
                ctx.R0 = __res;
            }

            // 0x027E2332 : str     r0,[r13,#0x20]
            Memory.Write32(ctx.R13 + (0x20), ctx.R0);
            // 0x027E2334 : mov     r0,#0x0
            ctx.R0 = 0x0;
            // 0x027E2338 : str     r0,[r13,#0x2c]
            Memory.Write32(ctx.R13 + (0x2c), ctx.R0);
            // 0x027E233A : ldrh    r0,[r6,#0x0]
            ctx.R0 = Loads.Halfword(ctx.R6 + (0x0));
            {
                uint __rn = ctx.R1;
                uint __rm = 0x0;
                uint __res = __rn | __rm;
                ctx.R1 = __res;
            }

            // 0x027E2340 : str     r0,[r13,#0x1c]
            Memory.Write32(ctx.R13 + (0x1c), ctx.R0);
            // Slot 0x30 gets the same 0x18000-minus-word value as in FUN_027E2314, read from the
            // same guest address.
            ctx.R0 = Loads.Word(0x027E2818);
            // 0x027E233C : str     r1,[r13,#0x24]
            Memory.Write32(ctx.R13 + (0x24), ctx.R1);
            {
                uint rn = 0x18000;
                uint rm = ctx.R0;
                uint result = rn - rm;
                ctx.R0 = result;
            }

            {
                uint __rn = ctx.R6;
                uint __rm = 0xa;
                uint __res = __rn + __rm;
                ctx.R11 = __res;
            }

            // 0x027E2352 : str     r0,[r13,#0x30]
            Memory.Write32(ctx.R13 + (0x30), ctx.R0);
            // 0x027E2354 : bl      FUN_027e24e8
            Scheduler.Cycles += 22;
            uint targetPC = ctx.R14;
            Funcs.FUN_027E24E8(ctx);
            Recomp.TailJump(ctx, targetPC, savedR14);
        }

        /* Function start 2_027E2360 */
        public static void static_2_027E2360(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E2360);
            // On a pending resume, each of the seven return addresses in this method is tried in
            // order, and control jumps to the label just after the matching call. With no match,
            // execution runs from the top; the same labels also serve as ordinary branch targets
            // below.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027E23D8)) { goto Resume_0x027E23D8; }
                if (Recomp.TakePendingResume(0x027E23F4)) { goto Resume_0x027E23F4; }
                if (Recomp.TakePendingResume(0x027E23F8)) { goto Resume_0x027E23F8; }
                if (Recomp.TakePendingResume(0x027E2460)) { goto Resume_0x027E2460; }
                if (Recomp.TakePendingResume(0x027E249C)) { goto Resume_0x027E249C; }
                if (Recomp.TakePendingResume(0x027E24A8)) { goto Resume_0x027E24A8; }
                if (Recomp.TakePendingResume(0x027E24CC)) { goto Resume_0x027E24CC; }
            }

            Scheduler.Cycles += 20;
            Recomp.NoteBlock(ctx, 0x027E2360);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x027E2360);
            }

            // 0x027E2360 : ldrh    r7,[r11,#0x4]
            ctx.R7 = Loads.Halfword(ctx.R11 + (0x4));
            // 0x027E2364 : ldrh    r10,[r11,#0x0]
            ctx.R10 = Loads.Halfword(ctx.R11 + (0x0));
            // 0x027E2368 : cmp     r7,#0x1
            {
                // R7 is the entry's index from R11+4 and R10 its value from R11+0; entries whose
                // R7 is 0 or above 15 are skipped.
                uint rn = ctx.R7;
                uint rm = 0x1;
                uint result = rn - rm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = rn >= rm;
                ctx.V = (int)((rn ^ rm) & (rn ^ result)) < 0;
            }

            // C clear after R7 - 1 means R7 is 0 (unsigned lower), so the entry goes straight to
            // the common tail at Resume_0x027E24CC.
            if (!ctx.C)
            {
                Scheduler.Cycles += 22;
                goto Resume_0x027E24CC;
            }

            Scheduler.Cycles += 8;
            // 0x027E236E : cmp     r7,#0xf
            {
                uint rn = ctx.R7;
                uint rm = 0xf;
                uint result = rn - rm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = rn >= rm;
                ctx.V = (int)((rn ^ rm) & (rn ^ result)) < 0;
            }

            // C set with Z clear is unsigned higher, so R7 of 16 or more skips the entry; from
            // here on R7 is between 1 and 15.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto Resume_0x027E24CC;
            }

            Scheduler.Cycles += 8;
            // 0x027E2374 : cmp     r10,#0x2
            {
                uint rn = ctx.R10;
                uint rm = 0x2;
                // This test needs only C, so N, Z and V keep their earlier values.
                ctx.C = rn >= rm;
            }

            // R10 below 2 goes to the block at Resume_0x027E23F8, which acts only when R10 is
            // zero.
            if (!ctx.C)
            {
                Scheduler.Cycles += 22;
                goto Resume_0x027E23F8;
            }

            Scheduler.Cycles += 14;
            // 0x027E237A : ldr     r0,[r13,#0x30]
            ctx.R0 = Loads.Word(ctx.R13 + (0x30));
            // 0x027E237C : cmp     r10,r0
            {
                uint rn = ctx.R10;
                uint rm = ctx.R0;
                uint result = rn - rm;
                // Only Z is used: R10 equal to the value in slot 0x30 also goes to the
                // Resume_0x027E23F8 block.
                ctx.Z = result == 0;
                ctx.V = (int)((rn ^ rm) & (rn ^ result)) < 0;
            }

            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto Resume_0x027E23F8;
            }

            // Otherwise R10 is decreased by 2 and cut to 16 bits by the shift pair. R10 = 5 gives
            // 3, and R10 = 2 gives 0 with Z set.
            Scheduler.Cycles += 124;
            // 0x027E2382 : sub     r0,r10,#0x2
            {
                uint __rn = ctx.R10;
                uint __rm = 0x2;
                uint __res = __rn - __rm;
                ctx.R0 = __res;
            }

            // 0x027E2384 : lsl     r0,r0,#0x10
            ctx.R0 = ctx.R0 << 0x10;
            // 0x027E2386 : lsrs    r10,r0,#0x10
            {
                uint v = ctx.R0 >> 0x10;
                ctx.N = (int)v < 0;
                ctx.Z = v == 0;
                // C takes bit 15 of the pre-shift value, the last bit shifted out. Z from this
                // result is tested after the stores below, because none of them change the flags.
                ctx.C = (ctx.R0 & (1u << 15)) != 0;
                ctx.R10 = v;
            }

            // 0x027E2388 : strh    r10,[r11,#0x0]
            Memory.Write16(ctx.R11 + (0x0), (ushort)ctx.R10);
            // 0x027E238A : ldrh    r1,[r8,#0x86]
            ctx.R1 = Loads.Halfword(ctx.R8 + (0x86));
            // 0x027E238C : lsl     r0,r4,r7
            ctx.R0 = Shifter.LSL(ctx.R4, ctx.R7 & 0xFF);
            // 0x027E238E : lsl     r0,r0,#0x10
            ctx.R0 = ctx.R0 << 0x10;
            // 0x027E2390 : orr     r0,r1,r0, lsr #0x10
            {
                // Sets bit R7 of the halfword at R8+0x86, using R4 << R7 cut to 16 bits; for R4 =
                // 1 and R7 = 3, this ORs in 0x8.
                uint __rn = ctx.R1;
                uint __rm = ctx.R0 >> 0x10;
                uint __res = __rn | __rm;
                ctx.R0 = __res;
            }

            // 0x027E2394 : strh    r0,[r8,#0x86]
            Memory.Write16(ctx.R8 + (0x86), (ushort)ctx.R0);
            // 0x027E2396 : ldr     r0,[r13,#0x20]
            ctx.R0 = Loads.Word(ctx.R13 + (0x20));
            // 0x027E2398 : add     r1,r8,r7, lsl #0x3
            ctx.R1 = ctx.R8 + (ctx.R7 << 0x3);
            // 0x027E239A : str     r0,[r1,#0x738]
            Memory.Write32(ctx.R1 + (0x738), ctx.R0);
            // 0x027E239C : ldr     r0,[r13,#0x24]
            ctx.R0 = Loads.Word(ctx.R13 + (0x24));
            // 0x027E239E : str     r0,[r1,#0x73c]
            Memory.Write32(ctx.R1 + (0x73c), ctx.R0);
            // Before this test, the pair from slots 0x20/0x24 is written to the table entry at R8
            // + R7*8 + 0x738; R7 = 3 gives offsets 0x750 and 0x754. If the decremented R10 was
            // zero, nothing more is done for this entry.
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto Resume_0x027E24CC;
            }

            Scheduler.Cycles += 18;
            // 0x027E23A4 : ldrh    r0,[r11,#0x2]
            ctx.R0 = Loads.Halfword(ctx.R11 + (0x2));
            // 0x027E23A8 : asr     r0,r0,#0x8
            {
                // An arithmetic shift of a zero-extended halfword followed by the mask keeps its
                // high byte: 0x1234 gives 0x12.
                int result = (int)ctx.R0 >> 0x8;
                ctx.R0 = (uint)result;
            }

            // 0x027E23AA : and     r0,r0,#0xff
            ctx.R0 = ctx.R0 & 0xff;
            /* GhidraMismatch: 0x027E23AC + 0x0 */
            /* GhidraMismatch: 0x027E23AE + 0x0 */
            /* GhidraMismatch: 0x027E23B0 + 0x0 */
            /* GhidraMismatch: 0x027E23B4 + 0xc */
            /* GhidraMismatch: 0x027E23B4 + 0xe */
            /* GhidraMismatch: 0x027E23B4 + 0x11 */
            // 0x027E23B4 : bl      FUN_027e2980
            Scheduler.Cycles += 22;
            // FUN_027E2980 is called with R14 at 0x027E23D8, which is also the first resume label
            // below.
            ctx.R14 = 0x027E23D8;
            Recomp.PushActiveCall(0x027E23D8);
            Funcs.FUN_027E2980(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E23D8))
            {
                return;
            }
        Resume_0x027E23D8:;

            // R10 and R6 go on the stack at SP+0 and SP+4 as extra arguments. The register
            // arguments are R0 = index R7, R1 = halfword at R11+8, R2 = R11+0xA and R3 = the
            // FUN_027E2980 result.
            Scheduler.Cycles += 58;
            // 0x027E23D8 : str     r10,[r13,#0x0]
            Memory.Write32(ctx.R13 + (0x0), ctx.R10);
            // 0x027E23DA : str     r6,[r13,#0x4]
            Memory.Write32(ctx.R13 + (0x4), ctx.R6);
            // 0x027E23DC : mov     r3,r0
            ctx.R3 = ctx.R0;
            // 0x027E23DE : mov     r0,r7
            ctx.R0 = ctx.R7;
            // 0x027E23E0 : ldrh    r1,[r11,#0x8]
            ctx.R1 = Loads.Halfword(ctx.R11 + (0x8));
            // 0x027E23E2 : add     r2,r11,#0xa
            {
                uint __rn = ctx.R11;
                uint __rm = 0xa;
                uint __res = __rn + __rm;
                ctx.R2 = __res;
            }

            // 0x027E23E4 : bl      FUN_027e8610
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027E23F4;
            Recomp.PushActiveCall(0x027E23F4);
            Funcs.FUN_027E8610(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E23F4))
            {
                return;
            }
        Resume_0x027E23F4:;

            // After FUN_027E8610 returns, the entry is finished and control goes to the common
            // tail.
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            goto Resume_0x027E24CC;
        Resume_0x027E23F8:;
            // Reached for R10 below 2 or equal to slot 0x30; only R10 == 0 carries on past the
            // test below.
            Scheduler.Cycles += 8;
            // 0x027E2410 : cmp     r10,#0x0
            {
                uint rn = ctx.R10;
                uint rm = 0x0;
                uint result = rn - rm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = rn >= rm;
                ctx.V = (int)((rn ^ rm) & (rn ^ result)) < 0;
            }

            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto Resume_0x027E24CC;
            }

            // R3:R0 is the 64-bit value stored for index R7. R4 << R7 is kept in slot 0x34 and
            // ORed into slot 0x1C, and R1:R2 is a 64-bit limit read from R8+0x7BC (high) and
            // R8+0x7B8 (low).
            Scheduler.Cycles += 94;
            // 0x027E2416 : add     r1,r8,r7, lsl #0x3
            ctx.R1 = ctx.R8 + (ctx.R7 << 0x3);
            // 0x027E2418 : ldr     r0,[r1,#0x738]
            ctx.R0 = Loads.Word(ctx.R1 + (0x738));
            // 0x027E241A : ldr     r3,[r1,#0x73c]
            ctx.R3 = Loads.Word(ctx.R1 + (0x73c));
            // 0x027E241C : lsl     r1,r4,r7
            ctx.R1 = Shifter.LSL(ctx.R4, ctx.R7 & 0xFF);
            // 0x027E241E : str     r1,[r13,#0x34]
            Memory.Write32(ctx.R13 + (0x34), ctx.R1);
            // 0x027E2420 : ldr     r1,[r13,#0x1c]
            ctx.R1 = Loads.Word(ctx.R13 + (0x1c));
            // 0x027E2422 : ldr     r2,[r8,#0x7b8]
            ctx.R2 = Loads.Word(ctx.R8 + (0x7b8));
            // 0x027E2424 : orr     r1,r1,r4, lsl r7
            ctx.R1 = ctx.R1 | Shifter.LSL(ctx.R4, ctx.R7 & 0xFF);
            // 0x027E2426 : str     r1,[r13,#0x1c]
            Memory.Write32(ctx.R13 + (0x1c), ctx.R1);
            // 0x027E2428 : ldr     r1,[r8,#0x7bc]
            ctx.R1 = Loads.Word(ctx.R8 + (0x7bc));
            // 0x027E242A : cmp     r1,#0x0
            {
                // The cmp/cmpeq pair leaves Z set only when both words are zero, so a zero limit
                // skips the rest of the entry.
                uint rn = ctx.R1;
                uint rm = 0x0;
                uint result = rn - rm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = rn >= rm;
                ctx.V = (int)((rn ^ rm) & (rn ^ result)) < 0;
            }

            // 0x027E242C : cmpeq   r2,#0x0
            if (ctx.Z)
            {
                uint rn = ctx.R2;
                uint rm = 0x0;
                uint result = rn - rm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = rn >= rm;
                ctx.V = (int)((rn ^ rm) & (rn ^ result)) < 0;
            }

            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto Resume_0x027E24CC;
            }

            Scheduler.Cycles += 12;
            // 0x027E2430 : cmp     r3,#0x0
            {
                // In the same way, a zero stored value for this index skips the rest.
                uint rn = ctx.R3;
                uint rm = 0x0;
                uint result = rn - rm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = rn >= rm;
                ctx.V = (int)((rn ^ rm) & (rn ^ result)) < 0;
            }

            // 0x027E2432 : cmpeq   r0,#0x0
            if (ctx.Z)
            {
                uint rn = ctx.R0;
                uint rm = 0x0;
                uint result = rn - rm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = rn >= rm;
                ctx.V = (int)((rn ^ rm) & (rn ^ result)) < 0;
            }

            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto Resume_0x027E24CC;
            }

            // From here R10 is reused as scratch. The pair in slots 0x24:0x20 minus R3:R0 is
            // computed as sub, then sbc with the borrow carried in C.
            Scheduler.Cycles += 32;
            // 0x027E2438 : ldr     r10,[r13,#0x20]
            ctx.R10 = Loads.Word(ctx.R13 + (0x20));
            // 0x027E243A : sub     r0,r10,r0
            {
                uint rn = ctx.R10;
                uint rm = ctx.R0;
                uint result = rn - rm;
                ctx.C = rn >= rm;
                ctx.R0 = result;
            }

            // 0x027E243C : ldr     r10,[r13,#0x24]
            ctx.R10 = Loads.Word(ctx.R13 + (0x24));
            // 0x027E243E : sbc     r3,r10,r3
            {
                // For slots 0x24:0x20 = 1:0x10 and R3:R0 = 0:0xFFFFFFF0, the low words give 0x20
                // with C clear, and the high words give 1 - 0 - 1 = 0, so the difference is 0x20.
                ulong __rn = ctx.R10;
                ulong __rm = ctx.R3;
                ulong __borrow = (ulong)(ctx.C ? 0 : 1);
                ulong __res = __rn - __rm - __borrow;
                ctx.R3 = (uint)__res;
            }

            // 0x027E2440 : cmp     r3,r1
            {
                // High words are compared first, and low words only when the high words are equal;
                // this makes C and Z an unsigned 64-bit comparison of the difference with the
                // limit.
                uint rn = ctx.R3;
                uint rm = ctx.R1;
                uint result = rn - rm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = rn >= rm;
                ctx.V = (int)((rn ^ rm) & (rn ^ result)) < 0;
            }

            // 0x027E2442 : cmpeq   r0,r2
            if (ctx.Z)
            {
                uint rn = ctx.R0;
                uint rm = ctx.R2;
                uint result = rn - rm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = rn >= rm;
                ctx.V = (int)((rn ^ rm) & (rn ^ result)) < 0;
            }

            // A result of lower or same skips the rest, so FUN_027E16C8 is called only when the
            // difference exceeds the limit.
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto Resume_0x027E24CC;
            }

            Scheduler.Cycles += 4;
            // 0x027E2446 : bl      FUN_027e16c8
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027E2460;
            Recomp.PushActiveCall(0x027E2460);
            Funcs.FUN_027E16C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E2460))
            {
                return;
            }
        Resume_0x027E2460:;

            // The result moves to R1 with N and Z set from it, and both words of this index's
            // table entry are overwritten with R5.
            Scheduler.Cycles += 52;
            ctx.R1 = ctx.R0;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            ctx.R0 = ctx.R8 + (ctx.R7 << 0x3);
            Memory.Write32(ctx.R0 + (0x738), ctx.R5);
            Memory.Write32(ctx.R0 + (0x73c), ctx.R5);
            // A zero result puts R5 in R0 and skips FUN_037FCCA0, so the test at Resume_0x027E249C
            // then depends on R5.
            if (ctx.Z)
            {
                ctx.R0 = ctx.R5;
            }

            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                // Otherwise three words are written to the block the call returned: 0x25, the R4
                // << R7 value from slot 0x34, and the word at guest address 0x027E2818.
                // FUN_037FCCA0 is then called with R0 from guest address 0x027E27FC, R1 = the
                // block and R2 = R5.
                Scheduler.Cycles += 84;
                ctx.R0 = 0x25;
                Memory.Write32(ctx.R1 + (0x0), ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + (0x34));
                ctx.R2 = ctx.R5;
                Memory.Write32(ctx.R1 + (0x4), ctx.R0);
                ctx.R0 = Loads.Word(0x027E2818);
                Memory.Write32(ctx.R1 + (0x8), ctx.R0);
                ctx.R0 = Loads.Word(0x027E27FC);
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027E249C;
                Recomp.PushActiveCall(0x027E249C);
                Funcs.FUN_037FCCA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E249C))
                {
                    return;
                }
            }
        Resume_0x027E249C:;

            Scheduler.Cycles += 8;
            {
                uint rn = ctx.R0;
                uint rm = 0x0;
                uint result = rn - rm;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = rn >= rm;
                ctx.V = (int)((rn ^ rm) & (rn ^ result)) < 0;
            }

            // A nonzero R0 here ends the entry; only zero goes on to FUN_038050B8.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto Resume_0x027E24CC;
            }

            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027E24A8;
            Recomp.PushActiveCall(0x027E24A8);
            Funcs.FUN_038050B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E24A8))
            {
                return;
            }
        Resume_0x027E24A8:;

            // Four halfwords, 0x80, 0x8, 0x16 and 0x25, are written at offsets 0, 2, 4 and 6 of
            // the pointer FUN_038050B8 returned in R0, and FUN_0380506C is called after that.
            Scheduler.Cycles += 92;
            ctx.R1 = 0x80;
            Memory.Write16(ctx.R0 + (0x0), (ushort)ctx.R1);
            ctx.R1 = 0x8;
            Memory.Write16(ctx.R0 + (0x2), (ushort)ctx.R1);
            ctx.R1 = 0x16;
            Memory.Write16(ctx.R0 + (0x4), (ushort)ctx.R1);
            ctx.R1 = 0x25;
            Memory.Write16(ctx.R0 + (0x6), (ushort)ctx.R1);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027E24CC;
            Recomp.PushActiveCall(0x027E24CC);
            Funcs.FUN_0380506C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E24CC))
            {
                return;
            }
        Resume_0x027E24CC:;

            // Common tail for every entry: the counter in slot 0x2C is incremented and kept to 16
            // bits by the shift pair, so 0xFFFF wraps to 0.
            Scheduler.Cycles += 46;
            ctx.R0 = Loads.Word(ctx.R13 + (0x2c));
            {
                uint __rn = ctx.R0;
                uint __rm = 0x1;
                uint __res = __rn + __rm;
                ctx.R0 = __res;
            }

            ctx.R0 = ctx.R0 << 0x10;
            ctx.R0 = ctx.R0 >> 0x10;
            Memory.Write32(ctx.R13 + (0x2c), ctx.R0);
            // R11 advances to the next entry by the halfword at R6+6. Control then passes to
            // FUN_027E24E8 by a direct call rather than through TailJump.
            ctx.R0 = Loads.Halfword(ctx.R6 + (0x6));
            {
                uint __rn = ctx.R11;
                uint __rm = ctx.R0;
                uint __res = __rn + __rm;
                ctx.R11 = __res;
            }

            Funcs.FUN_027E24E8(ctx);
        }
    }
}
