/*
 * Emulates two ARM9 Thumb routines instruction by instruction, running each one against the
 * register context and charging fetch, load and jump cycles to the scheduler. Both routines walk
 * the same 15-entry table of 16-byte records at 0x0219C49C. FUN_0205E1E0 filters the records by
 * flag bits in their first halfword. For each record it accepts, it builds an 8-byte pair on the
 * stack, hands the pair to FUN_02069BA4 with an output slot in the caller's buffer, and returns
 * how many records it accepted. FUN_0205E25C passes every record, with matching entries from two
 * parallel tables and fields from a block at 0x0219C078, to FUN_0205E29C. Either routine can be
 * re-entered at a listed label through the pending-resume mechanism, and each ends with a pop that
 * either returns to the saved link register or dispatches elsewhere.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // FUN_0205E1E0 @ entry 0205e1e0
            public static void FUN_0205E1E0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0205E1E0);
                // The caller's return address with the Thumb bit cleared; the epilogue compares
                // the popped return target against it to choose between a plain return and a
                // dispatched jump.
                var savedLR = ctx.R14 & ~1u;
                // When unwinding restarts this routine mid-body, control jumps straight to the
                // recorded label and skips the prologue, so the registers and stack frame must
                // already hold what that point needs.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0205E1EE)) goto L_0205e1ee;
                    if (Recomp.TakePendingResume(0x0205E216)) goto L_0205e216;
                    if (Recomp.TakePendingResume(0x0205E22C)) goto L_0205e22c;
                    if (Recomp.TakePendingResume(0x0205E240)) goto L_0205e240;
                    if (Recomp.TakePendingResume(0x0205E24C)) goto L_0205e24c;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E1E0, 7, true);  // b0 (0205e1e0)
                Recomp.NoteBlock(ctx, 0x0205E1E0);
                // Pending scheduler events run once the cycle counter reaches the next event time,
                // before this block's instructions execute.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205E1E0);
                // push {r1, r2, r3, r4, r5, r6, r7, lr}
                {
                    // Eight words are stored below the stack pointer, lowest register at the
                    // lowest address as push orders them. SequentialSaving is then credited back
                    // so the burst is charged as sequential accesses.
                    var sp = ctx.R13;
                    var savedSP = sp - 32;
                    Memory.Write32(savedSP, ctx.R1);
                    Memory.Write32(savedSP + 4, ctx.R2);
                    Memory.Write32(savedSP + 8, ctx.R3);
                    Memory.Write32(savedSP + 12, ctx.R4);
                    Memory.Write32(savedSP + 16, ctx.R5);
                    Memory.Write32(savedSP + 20, ctx.R6);
                    Memory.Write32(savedSP + 24, ctx.R7);
                    Memory.Write32(savedSP + 28, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(savedSP, 8, true);
                    ctx.R13 = sp - 32;
                }
                // r4 counts accepted records and r7 keeps the output buffer pointer passed in r0.
                // The value (0 - 1) >> 16 = 0xFFFF goes to [sp], reusing the slot where r1 was
                // pushed, so r1 comes back from the pop as 0xFFFF.
                ctx.R4 = 0;  // movs r4, #0
                ctx.R7 = ctx.R0;  // mov r7, r0
                ctx.R0 = ctx.R4 - 1;  // subs r0, r4, #1
                ctx.R0 = ctx.R0 >> 16;  // lsrs r0, r0, #16
                // r6 is the record index, from 0 to 14.
                ctx.R6 = 0;  // movs r6, #0
                Memory.Write32(ctx.R13, ctx.R0);  // str r0, [sp, #0]

            L_0205e1ee:  // b1 (0205e1ee)
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E1E0, 7, true);
                Recomp.NoteBlock(ctx, 0x0205E1EE);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205E1EE);
                // Loop head: r5 = 0x0219C49C + r6 * 16 points at the current record, e.g. index 3
                // gives 0x0219C4CC, and r0 receives its first halfword.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205E258);  // ldr r0, =0x0219C49C (0205e258)
                ctx.R0 = 35243164;  // ldr r0, =0x0219C49C
                ctx.R1 = ctx.R6 << 4;  // lsls r1, r6, #4
                ctx.V = (int)((ctx.R0 ^ (ctx.R0 + ctx.R1)) & (ctx.R1 ^ (ctx.R0 + ctx.R1))) < 0; ctx.R5 = ctx.R0 + ctx.R1;  // adds r5, r0, r1
                ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1);  // ldrh r0, [r0, r1]
                // Shifting one bit into bit 31 and back tests that bit alone; here a clear bit 0
                // skips the record.
                ctx.R1 = ctx.R0 << 31; ctx.Z = (ctx.R1 >> 31) == 0; ctx.R1 = ctx.R1 >> 31;  // lsls r1, r0, #31
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E24C, true);
                    goto L_0205e24c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E1E0, 2, true) + CPUTiming.FetchCycles(0x0205E200, 1, true);
                // A set bit 8 also skips the record.
                ctx.R1 = ctx.R0 << 23; ctx.Z = (ctx.R1 >> 31) == 0; ctx.R1 = ctx.R1 >> 31;  // lsls r1, r0, #23
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E24C, true);
                    goto L_0205e24c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E200, 3, true);
                // A set bit 2 skips it.
                ctx.R1 = ctx.R0 << 29; ctx.Z = (ctx.R1 >> 31) == 0; ctx.R1 = ctx.R1 >> 31;  // lsls r1, r0, #29
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E24C, true);
                    goto L_0205e24c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E200, 3, true);
                // A set bit 3 skips it; only records with bit 0 set and bits 2, 3 and 8 clear
                // reach the call below.
                ctx.R0 = ctx.R0 << 28; ctx.Z = (ctx.R0 >> 31) == 0; ctx.C = (ctx.R0 & 0x40000000u) != 0; ctx.R0 = ctx.R0 >> 31;  // lsls r0, r0, #28
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E24C, true);
                    goto L_0205e24c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E200, 4, true);
                // FUN_02019D10 gets the address of the 8-byte pair at sp+4 and the length 8.
                ctx.R0 = ctx.R13 + 4;  // add r0, sp, #4
                ctx.N = (int)(8) < 0; ctx.Z = 8 == 0; ctx.R1 = 8;  // movs r1, #8
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019D10, true);
                // Bit 0 set in the return address marks a Thumb return, and PushActiveCall records
                // L_0205e216 as the point an unwinding callee can resume at.
                ctx.R14 = 0x0205E217;
                Recomp.PushActiveCall(0x0205E216);
                Funcs.FUN_02019D10(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding and this routine cannot resume here, it returns at
                // once without running the epilogue.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205E216)) return;

            L_0205e216:  // b2 (0205e216)
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E200, 3, true);
                // r1 receives the record's second halfword; zero selects the path that builds the
                // pair from the record's words at +4 and +12.
                ctx.R1 = Loads.Halfword(ctx.R5 + 2);  // ldrh r1, [r5, #2]
                ctx.Z = ctx.R1 == 0;  // cmp r1, #0
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E22C, true);
                    goto L_0205e22c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E200, 2, true) + CPUTiming.FetchCycles(0x0205E220, 1, true);
                ctx.R0 = Loads.Word(ctx.R13);  // ldr r0, [sp, #0]
                // A halfword equal to the 0xFFFF stored at [sp] skips the record with no call and
                // no count.
                ctx.Z = ctx.R1 - ctx.R0 == 0;  // cmp r1, r0
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E24C, true);
                    goto L_0205e24c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E220, 5, true);
                // Any other nonzero halfword makes the pair 0xFFFFFFFF followed by the halfword,
                // e.g. 0x0012 gives sp+4 = 0xFFFFFFFF and sp+8 = 0x12.
                ctx.R0 = 0;  // movs r0, #0
                ctx.R0 = ~ctx.R0;  // mvns r0, r0
                Memory.Write32(ctx.R13 + 4, ctx.R0);  // str r0, [sp, #4]
                Memory.Write32(ctx.R13 + 8, ctx.R1);  // str r1, [sp, #8]
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E240, true);
                goto L_0205e240;

            L_0205e22c:  // b3 (0205e22c)
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E220, 10, true);
                // Each word gets 2 << 14 = 0x8000 added, so a word of 0x100 at +4 stores 0x8100 at
                // sp+4; the word at +12 goes to sp+8 the same way.
                ctx.R0 = 2;  // movs r0, #2
                ctx.R1 = Loads.Word(ctx.R5 + 4);  // ldr r1, [r5, #4]
                ctx.R0 = ctx.R0 << 14;  // lsls r0, r0, #14
                ctx.R0 = ctx.R1 + ctx.R0;  // add r0, r1, r0
                Memory.Write32(ctx.R13 + 4, ctx.R0);  // str r0, [sp, #4]
                ctx.R0 = 2;  // movs r0, #2
                ctx.R1 = Loads.Word(ctx.R5 + 12);  // ldr r1, [r5, #12]
                ctx.R0 = ctx.R0 << 14;  // lsls r0, r0, #14
                ctx.R0 = ctx.R1 + ctx.R0;  // add r0, r1, r0
                Memory.Write32(ctx.R13 + 8, ctx.R0);  // str r0, [sp, #8]

            L_0205e240:  // b4 (0205e240)
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E240, 6, true);
                // r0 = r7 + r4 * 8 selects the next 8-byte output slot, so the third accepted
                // record goes to r7 + 16. r4 is bumped before the call, keeping it the running
                // count of pairs passed to FUN_02069BA4 along with r1 = sp+4.
                ctx.R0 = ctx.R4 << 3;  // lsls r0, r4, #3
                ctx.R0 = ctx.R7 + ctx.R0;  // add r0, r7, r0
                ctx.R1 = ctx.R13 + 4;  // add r1, sp, #4
                ctx.N = (int)(ctx.R4 + 1) < 0; ctx.Z = ctx.R4 == 0xffffffff; ctx.C = (ctx.R4 + 1u) < ctx.R4; ctx.V = (int)((ctx.R4 ^ (ctx.R4 + 1)) & (1 ^ (ctx.R4 + 1))) < 0; ctx.R4 += 1;  // adds r4, r4, #1
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02069BA4, true);
                ctx.R14 = 0x0205E24D;
                Recomp.PushActiveCall(0x0205E24C);
                Funcs.FUN_02069BA4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205E24C)) return;

            L_0205e24c:  // b5 (0205e24c)
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E240, 3, true);
                // The loop repeats while r6 < 15 as a signed compare (N != V), covering indices 0
                // to 14.
                ctx.R6 = ctx.R6 + 1;  // adds r6, r6, #1
                ctx.N = (int)(ctx.R6 - 15) < 0; ctx.V = (int)((ctx.R6 ^ 15) & (ctx.R6 ^ (ctx.R6 - 15))) < 0;  // cmp r6, #15
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E1EE, true);
                    goto L_0205e1ee;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205E240, 2, true);
                // r0 returns the number of accepted records, from 0 to 15; adds #0 only sets the
                // flags from it.
                ctx.R0 = ctx.R4;  // mov r0, r4
                ctx.N = (int)(ctx.R0 + 0) < 0; ctx.Z = ctx.R0 + 0 == 0; ctx.C = (uint)(ctx.R0 + 0) < ctx.R0; ctx.V = (int)((ctx.R0 ^ (ctx.R0 + 0)) & (0 ^ (ctx.R0 + 0))) < 0; ctx.R0 += 0;  // adds r0, r0, #0
                uint target;
                // pop {r1, r2, r3, r4, r5, r6, r7, pc}
                {
                    // Registers come back in push order, the saved lr becomes the return target,
                    // and adding 32 releases the frame.
                    var sp = ctx.R13;
                    ctx.R1 = Memory.Read32(sp);
                    ctx.R2 = Memory.Read32(sp + 4);
                    ctx.R3 = Memory.Read32(sp + 8);
                    ctx.R4 = Memory.Read32(sp + 12);
                    ctx.R5 = Memory.Read32(sp + 16);
                    ctx.R6 = Memory.Read32(sp + 20);
                    ctx.R7 = Memory.Read32(sp + 24);
                    target = Memory.Read32(sp + 28);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 8, false);
                    ctx.R13 = sp + 32;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // A target other than the caller's return address is resolved here. A known label
                // in this body resumes there, any other address strictly inside the routine's
                // range raises JumpError, and anything outside runs as an indirect jump followed
                // by TailJump with both link values.
                if ((target & ~1u) != savedLR)
                {
                    switch (target & ~1u)
                    {
                        case 0x0205E1EE: goto L_0205e1ee;
                        case 0x0205E22C: goto L_0205e22c;
                        case 0x0205E240: goto L_0205e240;
                        case 0x0205E24C: goto L_0205e24c;
                        default:
                            {
                                var addr = target & ~1u;
                                if (addr > 0x0205E1E0 && addr < 0x0205E25C)
                                    throw Recomp.JumpError("FUN_0205E1E0", (uint)0x0205E254, target);
                                var savedLRTail = ctx.R14;
                                Recomp.IndirectJump(ctx, target);
                                Recomp.TailJump(ctx, savedLRTail, savedLR);
                                break;
                            }
                    }
                }
                // Thumb state follows bit 0 of the return address, as bx would set it.
                ctx.WriteCPSR((uint)(((uint)ctx.CPSR & ~0x20u) | ((target & 1) << 5)), 0xFF);  // bx lr
            }

            // FUN_0205E25C @ entry 0205e25c
            public static void FUN_0205E25C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0205E25C);
                var savedLR = ctx.R14 & ~1u;
                // The resume points are the loop head and the return from FUN_0205E29C.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0205E264)) goto L_0205e264;
                    if (Recomp.TakePendingResume(0x0205E284)) goto L_0205e284;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E240, 2, true) + CPUTiming.FetchCycles(0x0205E260, 2, true);  // b0 (0205e25c)
                Recomp.NoteBlock(ctx, 0x0205E25C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205E25C);
                // push {r1, r2, r3, r4, r5, r6, r7, lr}
                {
                    var sp = ctx.R13;
                    var savedSP = sp - 32;
                    Memory.Write32(savedSP, ctx.R1);
                    Memory.Write32(savedSP + 4, ctx.R2);
                    Memory.Write32(savedSP + 8, ctx.R3);
                    Memory.Write32(savedSP + 12, ctx.R4);
                    Memory.Write32(savedSP + 16, ctx.R5);
                    Memory.Write32(savedSP + 20, ctx.R6);
                    Memory.Write32(savedSP + 24, ctx.R7);
                    Memory.Write32(savedSP + 28, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(savedSP, 8, true);
                    ctx.R13 = sp - 32;
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205E28C);  // ldr r7, =0x0219C49C (0205e28c)
                // r7 holds the base of the same record table FUN_0205E1E0 walks, r5 the block
                // whose fields are passed on every pass, and r4 the index from 0 to 14.
                ctx.R7 = 35243164;  // ldr r7, =0x0219C49C
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205E290);  // ldr r5, =0x0219C078 (0205e290)
                ctx.R5 = 35242104;  // ldr r5, =0x0219C078
                ctx.R4 = 0;  // movs r4, #0

            L_0205e264:  // b1 (0205e264)
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E260, 14, true) + CPUTiming.FetchCycles(0x0205E280, 2, true);
                Recomp.NoteBlock(ctx, 0x0205E264);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205E264);
                // The halfwords at r5+30 and r5+22 are reloaded and stored at sp and sp+4 on every
                // pass, where FUN_0205E29C finds them as stack arguments after r0 to r3.
                ctx.R0 = Loads.Halfword(ctx.R5 + 30);  // ldrh r0, [r5, #30]
                // r3 = r4 * 4 indexes a word table, and r2 = r4 * 5, which the shift by 6 turns
                // into r4 * 320 for a record in the table at 0x0219CEAC.
                ctx.R3 = ctx.R4 << 2;  // lsls r3, r4, #2
                ctx.R2 = ctx.R4 + ctx.R3;  // adds r2, r4, r3
                Memory.Write32(ctx.R13, ctx.R0);  // str r0, [sp, #0]
                ctx.R0 = Loads.Halfword(ctx.R5 + 22);  // ldrh r0, [r5, #22]
                ctx.R6 = ctx.R2 << 6;  // lsls r6, r2, #6
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205E294);  // ldr r2, =0x0219CEAC (0205e294)
                ctx.R2 = 35245740;  // ldr r2, =0x0219CEAC
                Memory.Write32(ctx.R13 + 4, ctx.R0);  // str r0, [sp, #4]
                ctx.R2 = ctx.R2 + ctx.R6;  // add r2, r2, r6
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205E298);  // ldr r6, =0x0219C2A8 (0205e298)
                ctx.R6 = 35242664;  // ldr r6, =0x0219C2A8
                // For index 2 the call gets r0 = 0x0219C4BC, r1 = the word at r5+88, r2 =
                // 0x0219D12C and r3 = the word at 0x0219C2B0.
                ctx.R0 = ctx.R4 << 4;  // lsls r0, r4, #4
                ctx.R1 = Loads.Word(ctx.R5 + 88);  // ldr r1, [r5, #88]
                ctx.R3 = Loads.Word(ctx.R6 + ctx.R3);  // ldr r3, [r6, r3]
                ctx.N = (int)(ctx.R7 + ctx.R0) < 0; ctx.Z = ctx.R7 + ctx.R0 == 0; ctx.C = (uint)(ctx.R7 + ctx.R0) < ctx.R7; ctx.V = (int)((ctx.R7 ^ (ctx.R7 + ctx.R0)) & (ctx.R0 ^ (ctx.R7 + ctx.R0))) < 0; ctx.R0 = ctx.R7 + ctx.R0;  // adds r0, r7, r0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E29C, true);
                ctx.R14 = 0x0205E285;
                Recomp.PushActiveCall(0x0205E284);
                Funcs.FUN_0205E29C(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding and this routine cannot resume at the return point,
                // it returns at once.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205E284)) return;

            L_0205e284:  // b2 (0205e284)
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205E280, 3, true);
                ctx.R4 = ctx.R4 + 1;  // adds r4, r4, #1
                // This uses the same signed bound as FUN_0205E1E0, so there are fifteen calls for
                // indices 0 to 14, each made whatever the record holds.
                ctx.N = (int)(ctx.R4 - 15) < 0; ctx.Z = ctx.R4 == 15; ctx.C = ctx.R4 >= 15; ctx.V = (int)((ctx.R4 ^ 15) & (ctx.R4 ^ (ctx.R4 - 15))) < 0;  // cmp r4, #15
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E264, true);
                    goto L_0205e264;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205E280, 1, true);
                // No value is placed in r0 before returning, so r0 holds whatever FUN_0205E29C
                // left there.
                uint target;
                // pop {r1, r2, r3, r4, r5, r6, r7, pc}
                {
                    var sp = ctx.R13;
                    ctx.R1 = Memory.Read32(sp);
                    ctx.R2 = Memory.Read32(sp + 4);
                    ctx.R3 = Memory.Read32(sp + 8);
                    ctx.R4 = Memory.Read32(sp + 12);
                    ctx.R5 = Memory.Read32(sp + 16);
                    ctx.R6 = Memory.Read32(sp + 20);
                    ctx.R7 = Memory.Read32(sp + 24);
                    target = Memory.Read32(sp + 28);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 8, false);
                    ctx.R13 = sp + 32;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // Only the loop head is a known label here; other targets strictly between
                // 0x0205E25C and 0x0205E29C raise JumpError.
                if ((target & ~1u) != savedLR)
                {
                    switch (target & ~1u)
                    {
                        case 0x0205E264: goto L_0205e264;
                        default:
                            {
                                var addr = target & ~1u;
                                if (addr > 0x0205E25C && addr < 0x0205E29C)
                                    throw Recomp.JumpError("FUN_0205E25C", (uint)0x0205E28A, target);
                                var savedLRTail = ctx.R14;
                                Recomp.IndirectJump(ctx, target);
                                Recomp.TailJump(ctx, savedLRTail, savedLR);
                                break;
                            }
                    }
                }
                ctx.WriteCPSR((uint)(((uint)ctx.CPSR & ~0x20u) | ((target & 1) << 5)), 0xFF);  // bx lr
            }
        }
    }
}
