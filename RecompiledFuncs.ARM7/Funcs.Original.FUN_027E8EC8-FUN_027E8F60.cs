/*
 * Two routines run guest code against a RecompContext register file, read and write emulated
 * memory through Memory and Loads, and add each block's cost to Scheduler.Cycles. FUN_027E8EC8
 * picks one of three paths from a halfword state value. On each path it fills halfwords at the R0
 * returned by FUN_038050B8, then passes that address to FUN_0380506C. FUN_027E8F60 builds a header
 * at a FUN_038050B8 result, using a value from FUN_027E8FC0 and a 28-byte stack area, before
 * making the same FUN_0380506C call. Both routines follow one protocol: resume checks at entry,
 * Push/PopActiveCall around each call, an unwind check after it, and an epilogue that restores the
 * saved registers and either returns or redirects.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes no argument register; its input is reached through a pointer loaded from a
            /// fixed literal word. Its visible effects are memory writes, the restored R4 to R6,
            /// and whatever R0 the final call leaves.
            /// </summary>
            public static void FUN_027E8EC8(RecompContext ctx)
            {
                Recomp.NoteEntry(41848520u);
                // Caller's return address with bit 0 cleared. The epilogue compares the popped R14
                // against it to tell a plain return from a redirected one.
                uint __r14_low = ctx.R14 & 0xFFFFFFFEu;
                // When an unwind is being replayed into this method, each matching resume point is
                // consumed and jumps straight to its label, skipping the prologue and the event
                // check.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(41848556u))
                    {
                        goto L_027E8EEC;
                    }
                    if (Recomp.TakePendingResume(41848568u))
                    {
                        goto L_027E8EF8;
                    }
                    if (Recomp.TakePendingResume(41848576u))
                    {
                        goto L_027E8F00;
                    }
                    if (Recomp.TakePendingResume(41848596u))
                    {
                        goto L_027E8F14;
                    }
                    if (Recomp.TakePendingResume(41848628u))
                    {
                        goto L_027E8F34;
                    }
                    if (Recomp.TakePendingResume(41848640u))
                    {
                        goto L_027E8F40;
                    }
                    if (Recomp.TakePendingResume(41848648u))
                    {
                        goto L_027E8F48;
                    }
                    if (Recomp.TakePendingResume(41848652u))
                    {
                        goto L_027E8F4C;
                    }
                    if (Recomp.TakePendingResume(41848656u))
                    {
                        goto L_027E8F50;
                    }
                }
                // The first block's cost is charged before the event check, so a due scheduler
                // event is handled before any guest memory is touched.
                Scheduler.Cycles += 52L;
                Recomp.NoteBlock(ctx, 41848520u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 41848520u);
                }

                // Pushes R4, R5, R6 and R14 (16 bytes, lowest register at the lowest address) and
                // then reserves 512 bytes, so R13 ends 528 below its entry value.
                uint __base_0 = ctx.R13;
                uint __addr_0 = __base_0 - 16u;
                Memory.Write32(__addr_0 + 0u, ctx.R4);
                Memory.Write32(__addr_0 + 4u, ctx.R5);
                Memory.Write32(__addr_0 + 8u, ctx.R6);
                Memory.Write32(__addr_0 + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_0, 4);
                ctx.R13 = __base_0 - 16u;
                ctx.R13 -= 512u;
                // R6 ends up holding a pointer read at offset 1360 of a structure found through a
                // literal word. R5 holds 6, which every path writes as the first halfword of its
                // destination.
                ctx.R0 = Loads.Word(41848668u);
                ctx.R5 = 6u;
                ctx.R6 = Loads.Word(ctx.R0 + 1360u);
                ctx.R0 = (uint)Loads.Halfword(ctx.R6);
                // The flags are set as a full compare with 2, but only Z is tested. A state of
                // exactly 2 goes to the stack-area path; any other value, for example 0 or 5,
                // takes the direct path.
                uint __subtmp_0 = (uint)ctx.R0 - 2u;
                ctx.N = (int)__subtmp_0 < 0;
                ctx.Z = __subtmp_0 == 0u;
                ctx.C = ctx.R0 >= 2u;
                ctx.V = (((uint)ctx.R0 ^ 2u) & ((uint)ctx.R0 ^ __subtmp_0)) >> 31 != 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    goto L_027E8EF8;
                }
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 4L;
                // R14 is set to the resume address before the call. After the call, if an unwind
                // is running and cannot stop here, the method returns at once and skips its
                // epilogue.
                ctx.R14 = 41848556u;
                Recomp.PushActiveCall(41848556u);
                Funcs.FUN_038050B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41848556u))
                {
                    return;
                }
            L_027E8EEC:;
                Scheduler.Cycles += 26L;
                // On the direct path, 6 goes at the returned address and 3 is carried in R1 to the
                // shared store at offset 2.
                Memory.Write16(ctx.R0, (ushort)ctx.R5);
                ctx.R1 = 3u;
                Scheduler.Cycles += 22L;
                goto L_027E8F48;
            L_027E8EF8:;
                Scheduler.Cycles += 8L;
                // On the stack-area path, R0 points at the 512-byte area just reserved. The result
                // is kept in R4 because R0 is overwritten by the next call.
                ctx.R0 = ctx.R13;
                Scheduler.Cycles += 22L;
                ctx.R14 = 41848576u;
                Recomp.PushActiveCall(41848576u);
                Funcs.FUN_027E3784(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41848576u))
                {
                    return;
                }
            L_027E8F00:;
                Scheduler.Cycles += 18L;
                ctx.R4 = ctx.R0;
                ctx.R0 = (uint)Loads.Halfword(ctx.R4 + 4u);
                // Comparing with 0 leaves C always set. Only Z matters: a zero halfword at R4+4
                // sends control to the path that also rewrites the state halfword.
                uint __subtmp_1 = (uint)ctx.R0 - 0u;
                ctx.N = (int)__subtmp_1 < 0;
                ctx.Z = __subtmp_1 == 0u;
                ctx.C = ctx.R0 >= 0u;
                ctx.V = (((uint)ctx.R0 ^ 0u) & ((uint)ctx.R0 ^ __subtmp_1)) >> 31 != 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    goto L_027E8F34;
                }
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41848596u;
                Recomp.PushActiveCall(41848596u);
                Funcs.FUN_038050B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41848596u))
                {
                    return;
                }
            L_027E8F14:;
                // Writes four halfwords: 6, 1, 769 (R1 = 1 + 768), and the halfword copied from
                // R4+4. It then skips the shared offset-2 store, since offset 2 is already
                // written.
                Scheduler.Cycles += 90L;
                Memory.Write16(ctx.R0, (ushort)ctx.R5);
                ctx.R1 = 1u;
                Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
                ctx.R1 += 768u;
                Memory.Write16(ctx.R0 + 4u, (ushort)ctx.R1);
                ctx.R1 = (uint)Loads.Halfword(ctx.R4 + 4u);
                Memory.Write16(ctx.R0 + 6u, (ushort)ctx.R1);
                Scheduler.Cycles += 22L;
                goto L_027E8F4C;
            L_027E8F34:;
                Scheduler.Cycles += 26L;
                // Sets the state halfword to 1 before fetching a destination, then writes 6 and 0.
                // Unless other code changes the state, the next run sees 1 rather than 2 and takes
                // the direct path.
                ctx.R0 = 1u;
                Memory.Write16(ctx.R6, (ushort)ctx.R0);
                Scheduler.Cycles += 4L;
                ctx.R14 = 41848640u;
                Recomp.PushActiveCall(41848640u);
                Funcs.FUN_038050B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41848640u))
                {
                    return;
                }
            L_027E8F40:;
                Scheduler.Cycles += 22L;
                Memory.Write16(ctx.R0, (ushort)ctx.R5);
                ctx.R1 = 0u;
            // Shared tail that stores R1 as the second halfword: 3 from the direct path, 0 from
            // the zero-count path.
            L_027E8F48:;
                Scheduler.Cycles += 18L;
                Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
            L_027E8F4C:;
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 4L;
                // Every path reaches this call exactly once, with the R0 that was just filled.
                ctx.R14 = 41848656u;
                Recomp.PushActiveCall(41848656u);
                Funcs.FUN_0380506C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41848656u))
                {
                    return;
                }
            L_027E8F50:;
                Scheduler.Cycles += 14L;
                // Releases the 512-byte area, then pops the four words pushed at entry.
                ctx.R13 += 512u;
                uint __base_1 = ctx.R13;
                uint __addr_1 = __base_1 + 0u;
                ctx.R4 = Memory.Read32(__addr_1 + 0u);
                ctx.R5 = Memory.Read32(__addr_1 + 4u);
                ctx.R6 = Memory.Read32(__addr_1 + 8u);
                ctx.R14 = Memory.Read32(__addr_1 + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_1, 4);
                ctx.R13 = __base_1 + 16u;
                uint __target_0 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target_0, (__target_0 & 1u) != 0u);
                // A changed return address is first matched against branch targets inside this
                // method. An unmatched target from 41848522 up to but not including 41848668
                // throws; unsigned wrap makes lower addresses fail that test. Any other address
                // becomes an indirect jump followed by a tail return.
                if ((__target_0 & 0xFFFFFFFEu) != __r14_low)
                {
                    switch (__target_0 & 0xFFFFFFFEu)
                    {
                        case 41848568u:
                            goto L_027E8EF8;
                        case 41848628u:
                            goto L_027E8F34;
                        case 41848648u:
                            goto L_027E8F48;
                        case 41848652u:
                            goto L_027E8F4C;
                    }
                    if ((__target_0 & 0xFFFFFFFEu) - 41848522u < 146u)
                    {
                        throw Recomp.JumpError("FUN_027E8EC8", 41848664u, __target_0);
                    }
                    uint __tail_0 = ctx.R14;
                    Recomp.IndirectJump(ctx, __target_0);
                    Recomp.TailJump(ctx, __tail_0, __r14_low);
                }
                // On a plain return, CPSR bit 5 (the Thumb flag) is set from bit 0 of R14.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Takes a pointer in R0 and keeps it in R7 for the whole routine.
            /// </summary>
            public static void FUN_027E8F60(RecompContext ctx)
            {
                Recomp.NoteEntry(41848672u);
                uint __r14_low = ctx.R14 & 0xFFFFFFFEu;
                // Unlike FUN_027E8EC8, all four resume points here sit directly after calls.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(41848700u))
                    {
                        goto L_027E8F90;
                    }
                    if (Recomp.TakePendingResume(41848708u))
                    {
                        goto L_027E8F98;
                    }
                    if (Recomp.TakePendingResume(41848748u))
                    {
                        goto L_027E8FC0;
                    }
                    if (Recomp.TakePendingResume(41848756u))
                    {
                        goto L_027E8FC8;
                    }
                }
                Scheduler.Cycles += 42L;
                Recomp.NoteBlock(ctx, 41848672u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 41848672u);
                }

                // Pushes R4 to R7 and R14 (20 bytes) and reserves 28 more, a 48-byte frame. R6
                // keeps the address of the 28-byte area.
                uint __base_0 = ctx.R13;
                uint __addr_0 = __base_0 - 20u;
                Memory.Write32(__addr_0 + 0u, ctx.R4);
                Memory.Write32(__addr_0 + 4u, ctx.R5);
                Memory.Write32(__addr_0 + 8u, ctx.R6);
                Memory.Write32(__addr_0 + 12u, ctx.R7);
                Memory.Write32(__addr_0 + 16u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_0, 5);
                ctx.R13 = __base_0 - 20u;
                ctx.R13 -= 28u;
                ctx.R6 = ctx.R13;
                ctx.R7 = ctx.R0;
                // FUN_027E8FC0 gets R0 = incoming pointer + 4 and R1 = the stack area. Its R0
                // result is moved to R5 for the header.
                ctx.R1 = ctx.R6;
                ctx.R0 = ctx.R7 + 4u;
                Scheduler.Cycles += 22L;
                ctx.R14 = 41848700u;
                Recomp.PushActiveCall(41848700u);
                Funcs.FUN_027E8FC0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41848700u))
                {
                    return;
                }
            L_027E8F90:;
                Scheduler.Cycles += 8L;
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41848708u;
                Recomp.PushActiveCall(41848708u);
                Funcs.FUN_038050B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41848708u))
                {
                    return;
                }
            L_027E8F98:;
                Scheduler.Cycles += 84L;
                // The header at the returned address holds halfword 35, then FUN_027E8FC0's
                // result, then at offset 4 the word at incoming pointer + 4. FUN_037FE90C then
                // gets the stack area, R4+8 (just past the 8-byte header) and 28.
                ctx.R4 = ctx.R0;
                // mov r0, #35
                ctx.R0 = 35u;
                // strh r0, [r4]
                Memory.Write16(ctx.R4 + 0u, (ushort)ctx.R0);
                // strh r5, [r4, #2]
                Memory.Write16(ctx.R4 + 2u, (ushort)ctx.R5);
                // ldr r3, [r7, #4]
                ctx.R3 = Loads.Word(ctx.R7 + 4u);
                // mov r0, r6
                ctx.R0 = ctx.R6;
                // add r1, r4, #8
                ctx.R1 = ctx.R4 + 8u;
                // mov r2, #28
                ctx.R2 = 28u;
                // str r3, [r4, #4]
                Memory.Write32(ctx.R4 + 4u, ctx.R3);
                Scheduler.Cycles += 4L;
                // bl $037FE90C
                ctx.R14 = 41848748u;
                Recomp.PushActiveCall(41848748u);
                Funcs.FUN_037FE90C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41848748u))
                {
                    return;
                }
            L_027E8FC0:;
                Scheduler.Cycles += 8L;
                // FUN_0380506C gets the header address kept in R4, not whatever FUN_037FE90C left
                // in R0.
                ctx.R0 = ctx.R4;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41848756u;
                Recomp.PushActiveCall(41848756u);
                Funcs.FUN_0380506C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41848756u))
                {
                    return;
                }
            L_027E8FC8:;
                Scheduler.Cycles += 14L;
                // Releases the 28-byte area and pops the five saved words.
                ctx.R13 += 28u;
                uint __base_1 = ctx.R13;
                uint __addr_1 = __base_1 + 0u;
                ctx.R4 = Memory.Read32(__addr_1 + 0u);
                ctx.R5 = Memory.Read32(__addr_1 + 4u);
                ctx.R6 = Memory.Read32(__addr_1 + 8u);
                ctx.R7 = Memory.Read32(__addr_1 + 12u);
                ctx.R14 = Memory.Read32(__addr_1 + 16u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_1, 5);
                ctx.R13 = __base_1 + 20u;
                uint __target_0 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target_0, (__target_0 & 1u) != 0u);
                // Same redirect rule as FUN_027E8EC8, but with no internal targets to match. Any
                // address from 41848674 up to but not including 41848768 throws.
                if ((__target_0 & 0xFFFFFFFEu) != __r14_low)
                {
                    if ((__target_0 & 0xFFFFFFFEu) - 41848674u < 94u)
                    {
                        throw Recomp.JumpError("FUN_027E8F60", 41848764u, __target_0);
                    }
                    uint __tail_0 = ctx.R14;
                    Recomp.IndirectJump(ctx, __target_0);
                    Recomp.TailJump(ctx, __tail_0, __r14_low);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
