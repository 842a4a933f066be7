/*
 * Emulated ARM7 routines that keep guest registers, flags and stack in a RecompContext and charge
 * each block's cost to the shared Cycles counter, calling HandleEvents once Cycles reaches
 * NextEvent. FUN_037FE7AC calls FUN_037FE758 with indexes 0 to 3, and FUN_037FE758 masks one word
 * of a 12-byte table entry between calls to FUN_037FE740 and FUN_037FE74C. The other five methods
 * are leaf loops that fill or copy memory as halfwords, words or 32-byte blocks, each bounded by a
 * signed compare against a byte count. Every method ends by comparing its return target with the
 * caller's R14 and routing any other target through labels, JumpError, or IndirectJump and
 * TailJump.
 */
using System;

using LibRecomp;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Stores;
using static LibRecomp.ARM7.CPUTiming;
using static LibRecomp.ARM7.Recomp;
using static NTRModern.ARM7.Scheduler;
using static NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes a table index in R0 and clears bits of one word in that index's 12-byte entry,
            /// using two masks read from literal words. For index 0 it also writes the two words
            /// below the table base and a literal word at the base. R3, R4 and R5 are pushed on
            /// entry, and the code reads R4 after the first call as the index.
            /// </summary>
            public static void FUN_037FE758(RecompContext ctx)
            {
                NoteEntry(0x037FE758);
                // Caller's return address with the Thumb bit cleared; the exit compares the popped
                // target with it to tell a plain return from any other jump.
                uint __nextCall = ctx.R14 & 0xFFFFFFFEu;
                // When a resume is pending, a matching call-site address jumps straight past the
                // call made there, so the prologue and the push are not repeated.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x037FE760)) goto __resume_1;
                    if (TakePendingResume(0x037FE790)) goto __resume_2;
                    if (TakePendingResume(0x037FE794)) goto __resume_3;
                }
                // Each block adds its cost to Cycles before it runs and services scheduled events
                // once Cycles reaches NextEvent.
                Cycles+=8;
                NoteBlock(ctx, 0x037FE758);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x037FE758);
                // stmdb sp!,{r3,r4,r5,r14}
                {
                    uint __dst1208682704 = ctx.R13;
                    uint __addr1208682704 = (uint)(__dst1208682704 - 16);
                    Write32(__addr1208682704, ctx.R3);
                    Write32(__addr1208682704 + 4, ctx.R4);
                    Write32(__addr1208682704 + 8, ctx.R5);
                    Write32(__addr1208682704 + 12, ctx.R14);
                    // The four stores hit consecutive words, so the charge is reduced by what
                    // SequentialSaving returns for four sequential words; SP moves down by 16 only
                    // after all writes.
                    Cycles -= SequentialSaving(__addr1208682704, 4);
                    ctx.R13 = __dst1208682704 - 16;
                }
                // Adding zero copies R0 into R4 and sets N and Z from it; with a zero operand, C
                // and V always come out false.
                uint op1_1208682708 = ctx.R0;
                uint op2_1208682708 = 0 >> 0;
                ctx.N = (int)(op1_1208682708 + op2_1208682708) < 0;
                ctx.Z = (op1_1208682708 + op2_1208682708) == 0;
                ctx.R4 = op1_1208682708 + op2_1208682708;
                Cycles += 4;
                ctx.C = (op1_1208682708 + op2_1208682708) < op1_1208682708;
                ctx.V = (((op1_1208682708 ^ (op1_1208682708 + op2_1208682708)) & (op2_1208682708 ^ (op1_1208682708 + op2_1208682708))) >> 31 & 1) != 0;
                // bl FUN_037FE740
                ctx.R14 = 0x037FE761;
                // R14 was set to the call site plus one, so the callee returns in Thumb state; the
                // call site is pushed as active so a resume request can name it.
                PushActiveCall(0x037FE760);
                Funcs.FUN_037FE740(ctx);
                PopActiveCall();
                // If an unwind is in progress and TryResumeAt does not accept this call site, this
                // method returns at once, leaving its pushed frame on the emulated stack.
                if (IsUnwinding && !TryResumeAt(0x037FE760)) return;
                __resume_1:
                // ldr r3,[DAT_037fe79c]
                Cycles += 44;
                // R1 = index × 12 gives the entry offset: with R0 = 2 the offset is 24, so the
                // word at table base + 24 is masked. Multiply is passed R1 while it still holds
                // 12.
                ctx.R1 = 0xc;
                ctx.R3 = Word(0x037FE79C);
                Cycles += Multiply(ctx.R1);
                uint op_1208682724 = ctx.R4 * ctx.R1;
                ctx.R1 = op_1208682724;
                // Read, AND with the first literal mask, write back: only bits set in both the
                // mask and the stored word survive.
                ctx.R5 = Word(ctx.R1 + ctx.R3);
                ctx.R2 = Word(0x037FE7A0);
                ctx.R2 &= ctx.R5;
                Write32(ctx.R1 + ctx.R3, ctx.R2);
                // ldr r5,[r1,r3]
                ctx.R5 = Word(ctx.R1 + ctx.R3);
                // ldr r2,[DAT_037fe7a4]
                ctx.R2 = Word(0x037FE7A4);
                // The same word is re-read and masked with a second literal, so a bit survives
                // only if both masks keep it.
                ctx.R2 &= ctx.R5;
                Write32(ctx.R1 + ctx.R3, ctx.R2);
                // ldr r2,[r1,r3]
                ctx.R2 = Word(ctx.R1 + ctx.R3);
                // cmp r4,#0x0
                {
                    // Compares the index with zero; only Z decides the branch below, and a nonzero
                    // index goes straight to the join label.
                    uint op1_1208682738 = ctx.R4;
                    uint op2_1208682738 = 0 >> 0;
                    ctx.N = (int)(op1_1208682738 - op2_1208682738) < 0;
                    ctx.Z = (op1_1208682738 - op2_1208682738) == 0;
                    ctx.C = op1_1208682738 >= op2_1208682738;
                    ctx.V = (((op1_1208682738 ^ op2_1208682738) & (op1_1208682738 ^ (op1_1208682738 - op2_1208682738))) >> 31 & 1) != 0;
                }
                ctx.R2 = Word(ctx.R1 + ctx.R3);
                // bne LAB_037fe790
                if (!(ctx.Z))
                {
                    // Nonzero index: only the taken-branch cost is charged.
                    Cycles += 4;
                }
                else
                {
                    // Index 0: R1 is 0 here, so R4 = base − 8, and the three stores write zero to
                    // base − 8, zero to base − 4 and the third literal word to base + 0. R3 ends
                    // at base − 8 and R1 holds the literal.
                    Cycles += 20;
                    // sub r2,r3,#0x8
                    ctx.R2 = ctx.R3;
                    ctx.R2 -= 8;
                    // add r4,r1,r2
                    ctx.R4 = ctx.R1 + ctx.R2;
                    // mov r2,#0x0
                    ctx.R2 = 0 >> 0;
                    // subs r3,r3,#0x8
                    {
                        uint op1_1208682803 = ctx.R3;
                        uint op2_1208682803 = 8 >> 0;
                        ctx.N = (int)(op1_1208682803 - op2_1208682803) < 0;
                        ctx.Z = (op1_1208682803 - op2_1208682803) == 0;
                        ctx.C = op1_1208682803 >= op2_1208682803;
                        ctx.V = (((op1_1208682803 ^ op2_1208682803) & (op1_1208682803 ^ (op1_1208682803 - op2_1208682803))) >> 31 & 1) != 0;
                        ctx.R3 = op1_1208682803 - op2_1208682803;
                    }
                    // str r2,[r1,r3]
                    Write32(ctx.R1 + ctx.R3, ctx.R2);
                    // ldr r1,[DAT_037fe7a8]
                    ctx.R1 = Word(0x037FE7A8);
                    // str r2,[r4,#0x4]
                    Write32(ctx.R4 + 4, ctx.R2);
                    // str r1,[r4,#0x8]
                    Write32(ctx.R4 + 8, ctx.R1);
                }
                // Join point for both branches; also a resume target, and reached by goto when the
                // popped return target equals this address.
                __resume_2:
                // LAB_037fe790
                Cycles += 4;
                Cycles += 4;
                // bl FUN_037FE74C
                ctx.R14 = 0x037FE795;
                PushActiveCall(0x037FE794);
                Funcs.FUN_037FE74C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x037FE794)) return;
                __resume_3:
                // ldmia sp!,{r3,r4,r5,r14}
                Cycles += 10;
                // The pop loads R3, R4 and R5 from the three lowest slots, then reads the
                // saved-R14 slot into R3. R3 therefore becomes the return target, while R14 keeps
                // the value set for the second call; SP ends 16 bytes higher, matching the push.
                uint __addr1141792240 = (uint)(ctx.R13);
                ctx.R3 = Read32(__addr1141792240);
                ctx.R4 = Read32(__addr1141792240 + 4);
                ctx.R5 = Read32(__addr1141792240 + 8);
                Cycles -= SequentialSaving(__addr1141792240, 3);
                ctx.R13 = __addr1141792240 + 12;
                uint __addr1141792244 = (uint)(ctx.R13);
                ctx.R3 = Read32(__addr1141792244);
                ctx.R13 = __addr1141792244 + 4;
                Cycles += JumpCycles(ctx.R3, ((ctx.R3 & 1) != 0));
                // A target equal to the caller's address is a plain return.
                if ((ctx.R3 & 0xFFFFFFFEu) != __nextCall)
                {
                    // A target at the join label re-enters this method there.
                    if ((ctx.R3 & 0xFFFFFFFEu) == 0x037FE790)
                        goto __resume_2;
                    // Unsigned subtraction makes this a single check for 0x037FE75A up to
                    // 0x037FE799; any other target inside this body raises JumpError.
                    if ((ctx.R3 & 0xFFFFFFFEu) - 0x037FE75A < 64)
                        throw JumpError(@"FUN_037FE758", 0x037FE798, ctx.R3);
                    // Targets outside the method are passed to IndirectJump, then TailJump gets
                    // the R14 value read before that jump together with the caller's address.
                    uint __next = ctx.R14;
                    IndirectJump(ctx, ctx.R3);
                    TailJump(ctx, __next, __nextCall);
                }
                // bx r3
                ctx.WriteCPSR((ctx.CPSR & ~0x000020u) | (ctx.R3 & 1) << 5, 0xFF);
            }
            /// <summary>
            /// Calls FUN_037FE758 for indexes 0, 1, 2 and 3 in turn, keeping R3 and R14 on the
            /// stack around the calls. Each call has its own resume label, so a pending resume
            /// re-enters after the matching call and carries on with the remaining indexes.
            /// </summary>
            public static void FUN_037FE7AC(RecompContext ctx)
            {
                NoteEntry(0x037FE7AC);
                uint __nextCall = ctx.R14 & 0xFFFFFFFEu;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x037FE7B4)) goto __resume_1;
                    if (TakePendingResume(0x037FE7BA)) goto __resume_2;
                    if (TakePendingResume(0x037FE7C0)) goto __resume_3;
                    if (TakePendingResume(0x037FE7C6)) goto __resume_4;
                }
                Cycles+=8;
                NoteBlock(ctx, 0x037FE7AC);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x037FE7AC);
                // stmdb sp!,{r3,r14}
                {
                    // SP drops by 8 after both words are stored; SequentialSaving lowers the
                    // charge for the two sequential words.
                    uint __dst1208693040 = ctx.R13;
                    uint __addr1208693040 = (uint)(__dst1208693040 - 8);
                    Write32(__addr1208693040, ctx.R3);
                    Write32(__addr1208693040 + 4, ctx.R14);
                    Cycles -= SequentialSaving(__addr1208693040, 2);
                    ctx.R13 = __dst1208693040 - 8;
                }
                // mov r0,#0x0
                uint op1_1208693044 = 0;
                // Index 0 is built as 0 + 0, so N and Z are set like a flag-setting move, while C
                // and V are left unchanged.
                uint op2_1208693044 = 0 >> 0;
                ctx.N = (int)(op1_1208693044 + op2_1208693044) < 0;
                ctx.Z = (op1_1208693044 + op2_1208693044) == 0;
                ctx.R0 = op1_1208693044 + op2_1208693044;
                Cycles += 4;
                // bl FUN_037FE758
                ctx.R14 = 0x037FE7B5;
                // Return address is the call site plus one to keep Thumb state; the IsUnwinding
                // check after each call decides whether to stop here or continue.
                PushActiveCall(0x037FE7B4);
                Funcs.FUN_037FE758(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x037FE7B4)) return;
                __resume_1:
                // mov r0,#0x1
                Cycles += 6;
                // Index 1; the next two blocks repeat the same pattern for indexes 2 and 3.
                uint op1_1208693059 = 0;
                uint op2_1208693059 = 1 >> 0;
                ctx.N = (int)(op1_1208693059 + op2_1208693059) < 0;
                ctx.Z = (op1_1208693059 + op2_1208693059) == 0;
                ctx.R0 = op1_1208693059 + op2_1208693059;
                Cycles += 4;
                // bl FUN_037FE758
                ctx.R14 = 0x037FE7BB;
                PushActiveCall(0x037FE7BA);
                Funcs.FUN_037FE758(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x037FE7BA)) return;
                __resume_2:
                // mov r0,#0x2
                Cycles += 6;
                uint op1_1219048358 = 0;
                uint op2_1219048358 = 2 >> 0;
                ctx.N = (int)(op1_1219048358 + op2_1219048358) < 0;
                ctx.Z = (op1_1219048358 + op2_1219048358) == 0;
                ctx.R0 = op1_1219048358 + op2_1219048358;
                Cycles += 4;
                // bl FUN_037FE758
                ctx.R14 = 0x037FE7C1;
                PushActiveCall(0x037FE7C0);
                Funcs.FUN_037FE758(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x037FE7C0)) return;
                __resume_3:
                // mov r0,#0x3
                Cycles += 6;
                uint op1_1208693074 = 0;
                uint op2_1208693074 = 3 >> 0;
                ctx.N = (int)(op1_1208693074 + op2_1208693074) < 0;
                ctx.Z = (op1_1208693074 + op2_1208693074) == 0;
                ctx.R0 = op1_1208693074 + op2_1208693074;
                Cycles += 4;
                // bl FUN_037FE758
                ctx.R14 = 0x037FE7C7;
                PushActiveCall(0x037FE7C6);
                Funcs.FUN_037FE758(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x037FE7C6)) return;
                __resume_4:
                // ldmia sp!,{r3,r14}
                Cycles += 10;
                // The first popped word goes to R3 and is overwritten by the second, the saved
                // R14, which becomes the return target; SP ends 8 bytes higher.
                uint __addr1141793020 = (uint)(ctx.R13);
                ctx.R3 = Read32(__addr1141793020);
                ctx.R13 = __addr1141793020 + 4;
                uint __addr1141793024 = (uint)(ctx.R13);
                ctx.R3 = Read32(__addr1141793024);
                ctx.R13 = __addr1141793024 + 4;
                Cycles += JumpCycles(ctx.R3, ((ctx.R3 & 1) != 0));
                if ((ctx.R3 & 0xFFFFFFFEu) != __nextCall)
                {
                    // Covers 0x037FE7AE to 0x037FE7CB: a target inside this body that is not the
                    // caller's address raises JumpError, and targets elsewhere go to IndirectJump
                    // and TailJump.
                    if ((ctx.R3 & 0xFFFFFFFEu) - 0x037FE7AE < 30)
                        throw JumpError(@"FUN_037FE7AC", 0x037FE7CA, ctx.R3);
                    uint __next = ctx.R14;
                    IndirectJump(ctx, ctx.R3);
                    TailJump(ctx, __next, __nextCall);
                }
                // bx r3
                ctx.WriteCPSR((ctx.CPSR & ~0x000020u) | (ctx.R3 & 1) << 5, 0xFF);
            }
            /// <summary>
            /// Fills R2 bytes at R1 with the low 16 bits of R0, one halfword at a time, using R3 as
            /// the byte offset. The loop stops once R3 is no longer signed-less than R2. R2 = 6
            /// writes offsets 0, 2 and 4; R2 = 5 also writes 0, 2 and 4; zero or negative R2 writes
            /// nothing. R0, R1 and R2 are not changed.
            /// </summary>
            public static void FUN_037FE7CC(RecompContext ctx)
            {
                NoteEntry(0x037FE7CC);
                uint __nextCall = ctx.R14 & 0xFFFFFFFEu;
                // A resume at the loop head keeps R3 from the interrupted pass instead of
                // resetting it to zero.
                if (!HasPendingResume || !TakePendingResume(0x037FE7D0))
                {
                    Cycles+=2;
                    NoteBlock(ctx, 0x037FE7CC);
                    if (Cycles >= NextEvent)
                        HandleEvents(ctx, 0x037FE7CC);
                    // mov r3,#0x0
                    ctx.R3 = 0 >> 0;
                }
                // One pass per halfword; each pass is its own block, with its own cycle charge and
                // event check.
                while (true)
                {
                    Cycles+=8;
                    NoteBlock(ctx, 0x037FE7D0);
                    if (Cycles >= NextEvent)
                        HandleEvents(ctx, 0x037FE7D0);
                    // cmp r3,r2
                    {
                        // N != V after this compare is the signed less-than condition tested by
                        // every conditional step below.
                        uint op1_1291108842 = ctx.R3;
                        uint op2_1291108842 = ctx.R2;
                        uint op_1291108842 = op1_1291108842 - op2_1291108842;
                        ctx.N = (int)op_1291108842 < 0;
                        ctx.Z = op_1291108842 == 0;
                        ctx.C = op1_1291108842 >= op2_1291108842;
                        ctx.V = (((op1_1291108842 ^ op2_1291108842) & (op1_1291108842 ^ op_1291108842)) >> 31 & 1) != 0;
                    }
                    // strhlt r0,[r1,r3]
                    if (ctx.N != ctx.V)
                    {
                        // The cast keeps only the low halfword of R0.
                        Write16(ctx.R1 + ctx.R3, (ushort)ctx.R0);
                    }
                    // addlt r3,r3,#0x2
                    if (ctx.N != ctx.V)
                    {
                        // Offset advances by 2 bytes, so R3 always stays even.
                        ctx.R3 += 2;
                    }
                    // blt LAB_037fe7d0
                    if (ctx.N != ctx.V)
                    {
                        Cycles += 4;
                        continue;
                    }
                    // bx lr
                    Cycles += 2;
                    uint __next = ctx.R14;
                    Cycles += JumpCycles(__next, ((__next & 1) != 0));
                    // When R14 differs from the caller's address, a target at the loop head runs
                    // another pass; other targets in this body raise JumpError, and outside
                    // targets go to IndirectJump and TailJump before the loop exits.
                    if ((__next & 0xFFFFFFFEu) != __nextCall)
                    {
                        if ((__next & 0xFFFFFFFEu) == 0x037FE7D0)
                            continue;
                        // Covers 0x037FE7CE to 0x037FE7E3.
                        if ((__next & 0xFFFFFFFEu) - 0x037FE7CE < 22)
                            throw JumpError(@"FUN_037FE7CC", 0x037FE7E0, __next);
                        uint __next2 = ctx.R14;
                        IndirectJump(ctx, __next);
                        TailJump(ctx, __next2, __nextCall);
                    }
                    break;
                }
                // Bit 0 of the return address becomes the CPSR T bit (bit 5), selecting Thumb or
                // ARM state for the code returned to.
                ctx.WriteCPSR((ctx.CPSR & ~0x000020u) | (ctx.R14 & 1) << 5, 0xFF);
            }
            /// <summary>
            /// Copies R2 bytes from R0 to R1 as halfwords, with R12 as the shared offset into both
            /// buffers. Bounds match the halfword fill: R2 = 4 copies offsets 0 and 2, and a
            /// nonpositive R2 copies nothing. Only R3, R12 and the flags change, and R3 ends
            /// holding the last halfword copied.
            /// </summary>
            public static void FUN_037FE7E4(RecompContext ctx)
            {
                NoteEntry(0x037FE7E4);
                uint __nextCall = ctx.R14 & 0xFFFFFFFEu;
                // A resume at the loop head keeps the offset already in R12.
                if (!HasPendingResume || !TakePendingResume(0x037FE7E8))
                {
                    Cycles+=2;
                    NoteBlock(ctx, 0x037FE7E4);
                    if (Cycles >= NextEvent)
                        HandleEvents(ctx, 0x037FE7E4);
                    // mov r12,#0x0
                    ctx.R12 = 0 >> 0;
                }
                while (true)
                {
                    Cycles+=10;
                    NoteBlock(ctx, 0x037FE7E8);
                    if (Cycles >= NextEvent)
                        HandleEvents(ctx, 0x037FE7E8);
                    // cmp r12,r2
                    {
                        uint op1_1291108895 = ctx.R12;
                        uint op2_1291108895 = ctx.R2;
                        uint op_1291108895 = op1_1291108895 - op2_1291108895;
                        ctx.N = (int)op_1291108895 < 0;
                        ctx.Z = op_1291108895 == 0;
                        ctx.C = op1_1291108895 >= op2_1291108895;
                        ctx.V = (((op1_1291108895 ^ op2_1291108895) & (op1_1291108895 ^ op_1291108895)) >> 31 & 1) != 0;
                    }
                    // ldrhlt r3,[r0,r12]
                    if (ctx.N != ctx.V)
                    {
                        Cycles += 2;
                        // The halfword read is charged 2 extra cycles; R3 carries the value to the
                        // store.
                        ctx.R3 = Halfword(ctx.R0 + ctx.R12);
                    }
                    // strhlt r3,[r1,r12]
                    if (ctx.N != ctx.V)
                    {
                        // Source and destination share one offset that rises from zero, so if the
                        // destination starts above the source and overlaps it, later reads see
                        // halfwords already written.
                        Write16(ctx.R1 + ctx.R12, (ushort)ctx.R3);
                    }
                    // addlt r12,r12,#0x2
                    if (ctx.N != ctx.V)
                    {
                        ctx.R12 += 2;
                    }
                    // blt LAB_037fe7e8
                    if (ctx.N != ctx.V)
                    {
                        Cycles += 4;
                        continue;
                    }
                    // bx lr
                    Cycles += 2;
                    uint __next = ctx.R14;
                    Cycles += JumpCycles(__next, ((__next & 1) != 0));
                    if ((__next & 0xFFFFFFFEu) != __nextCall)
                    {
                        // A return target at the loop head runs another pass.
                        if ((__next & 0xFFFFFFFEu) == 0x037FE7E8)
                            continue;
                        // Covers 0x037FE7E6 to 0x037FE7FF.
                        if ((__next & 0xFFFFFFFEu) - 0x037FE7E6 < 26)
                            throw JumpError(@"FUN_037FE7E4", 0x037FE7FC, __next);
                        uint __next2 = ctx.R14;
                        IndirectJump(ctx, __next);
                        TailJump(ctx, __next2, __nextCall);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x000020u) | (ctx.R14 & 1) << 5, 0xFF);
            }
            /// <summary>
            /// Fills memory from R1 with the word R0, moving R1 forward by 4 per store until R1
            /// reaches R12 = R1 + R2 under a signed compare. With R1 = 0x100 and R2 = 12, words go
            /// to 0x100, 0x104 and 0x108, and R1 ends at 0x10C. R2 of zero or less stores nothing,
            /// and R1 is left pointing past the last word.
            /// </summary>
            public static void FUN_037FE800(RecompContext ctx)
            {
                NoteEntry(0x037FE800);
                uint __nextCall = ctx.R14 & 0xFFFFFFFEu;
                // Resuming at the loop head keeps the end address already in R12.
                if (!HasPendingResume || !TakePendingResume(0x037FE804))
                {
                    Cycles+=2;
                    NoteBlock(ctx, 0x037FE800);
                    if (Cycles >= NextEvent)
                        HandleEvents(ctx, 0x037FE800);
                    // add r12,r1,r2
                    ctx.R12 = ctx.R1 + ctx.R2;
                }
                while (true)
                {
                    Cycles+=6;
                    NoteBlock(ctx, 0x037FE804);
                    if (Cycles >= NextEvent)
                        HandleEvents(ctx, 0x037FE804);
                    // cmp r1,r12
                    {
                        uint op1_1337229472 = ctx.R1;
                        uint op2_1337229472 = ctx.R12;
                        uint op_1337229472 = op1_1337229472 - op2_1337229472;
                        ctx.N = (int)op_1337229472 < 0;
                        ctx.Z = op_1337229472 == 0;
                        ctx.C = op1_1337229472 >= op2_1337229472;
                        ctx.V = (((op1_1337229472 ^ op2_1337229472) & (op1_1337229472 ^ op_1337229472)) >> 31 & 1) != 0;
                    }
                    // strlt r0,[r1],#0x4
                    if (ctx.N != ctx.V)
                    {
                        // Post-indexed store: write at the current R1, then advance R1 by 4.
                        uint __addr1337229476 = ctx.R1;
                        Write32(__addr1337229476, ctx.R0);
                        ctx.R1 = __addr1337229476 + 4;
                    }
                    // blt LAB_037fe804
                    if (ctx.N != ctx.V)
                    {
                        Cycles += 4;
                        continue;
                    }
                    // bx lr
                    Cycles += 2;
                    uint __next = ctx.R14;
                    Cycles += JumpCycles(__next, ((__next & 1) != 0));
                    if ((__next & 0xFFFFFFFEu) != __nextCall)
                    {
                        // A return target at the loop head runs another pass.
                        if ((__next & 0xFFFFFFFEu) == 0x037FE804)
                            continue;
                        // Covers 0x037FE802 to 0x037FE813.
                        if ((__next & 0xFFFFFFFEu) - 0x037FE802 < 18)
                            throw JumpError(@"FUN_037FE800", 0x037FE810, __next);
                        uint __next2 = ctx.R14;
                        IndirectJump(ctx, __next);
                        TailJump(ctx, __next2, __nextCall);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x000020u) | (ctx.R14 & 1) << 5, 0xFF);
            }
            /// <summary>
            /// Copies words from R0 to R1 until R1 reaches its entry value plus R2, advancing both
            /// pointers by 4. Each word passes through R2, which is free once the end address is in
            /// R12. With R2 = 8, two words are copied and both pointers end 8 bytes further on.
            /// </summary>
            public static void FUN_037FE814(RecompContext ctx)
            {
                NoteEntry(0x037FE814);
                uint __nextCall = ctx.R14 & 0xFFFFFFFEu;
                // A resume at the loop head keeps the end address in R12 and both current
                // pointers.
                if (!HasPendingResume || !TakePendingResume(0x037FE818))
                {
                    Cycles+=2;
                    NoteBlock(ctx, 0x037FE814);
                    if (Cycles >= NextEvent)
                        HandleEvents(ctx, 0x037FE814);
                    // add r12,r1,r2
                    ctx.R12 = ctx.R1 + ctx.R2;
                }
                while (true)
                {
                    Cycles+=8;
                    NoteBlock(ctx, 0x037FE818);
                    if (Cycles >= NextEvent)
                        HandleEvents(ctx, 0x037FE818);
                    // cmp r1,r12
                    {
                        uint op1_1336245286 = ctx.R1;
                        uint op2_1336245286 = ctx.R12;
                        uint op_1336245286 = op1_1336245286 - op2_1336245286;
                        ctx.N = (int)op_1336245286 < 0;
                        ctx.Z = op_1336245286 == 0;
                        ctx.C = op1_1336245286 >= op2_1336245286;
                        ctx.V = (((op1_1336245286 ^ op2_1336245286) & (op1_1336245286 ^ op_1336245286)) >> 31 & 1) != 0;
                    }
                    // ldrlt r2,[r0],#0x4
                    if (ctx.N != ctx.V)
                    {
                        Cycles += 2;
                        // The read is charged 2 extra cycles; R0 advances after the load.
                        uint __addr1336245290 = ctx.R0;
                        ctx.R2 = Read32(__addr1336245290);
                        ctx.R0 = __addr1336245290 + 4;
                    }
                    // strlt r2,[r1],#0x4
                    if (ctx.N != ctx.V)
                    {
                        // The store advances R1, which is the pointer the next compare checks
                        // against R12.
                        uint __addr1304594848 = ctx.R1;
                        Write32(__addr1304594848, ctx.R2);
                        ctx.R1 = __addr1304594848 + 4;
                    }
                    // blt LAB_037fe818
                    if (ctx.N != ctx.V)
                    {
                        Cycles += 4;
                        continue;
                    }
                    // bx lr
                    Cycles += 2;
                    uint __next = ctx.R14;
                    Cycles += JumpCycles(__next, ((__next & 1) != 0));
                    if ((__next & 0xFFFFFFFEu) != __nextCall)
                    {
                        if ((__next & 0xFFFFFFFEu) == 0x037FE818)
                            continue;
                        // Covers 0x037FE816 to 0x037FE82B.
                        if ((__next & 0xFFFFFFFEu) - 0x037FE816 < 22)
                            throw JumpError(@"FUN_037FE814", 0x037FE828, __next);
                        uint __next2 = ctx.R14;
                        IndirectJump(ctx, __next);
                        TailJump(ctx, __next2, __nextCall);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x000020u) | (ctx.R14 & 1) << 5, 0xFF);
            }
            /// <summary>
            /// Fills R2 bytes at R1 with the word R0. A first loop stores eight copies (32 bytes)
            /// per pass up to the largest multiple of 32 within R2. A second loop stores single
            /// words up to R1 + R2. R4 to R9 are saved and restored around the work because the
            /// setup and the eight-register store overwrite them.
            /// </summary>
            public static void FUN_037FE82C(RecompContext ctx)
            {
                NoteEntry(0x037FE82C);
                uint __nextCall = ctx.R14 & 0xFFFFFFFEu;
                // Resume labels sit at the heads of the two loops, so a resume skips the push and
                // the setup and uses R9, R12 and the copied registers as they stand.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x037FE858)) goto __resume_1;
                    if (TakePendingResume(0x037FE864)) goto __resume_2;
                }
                Cycles+=22;
                NoteBlock(ctx, 0x037FE82C);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x037FE82C);
                // stmdb sp!,{r4,r5,r6,r7,r8,r9}
                {
                    // Pushes the six registers the loops overwrite; SP drops by 24 once all are
                    // stored.
                    uint __dst1208692768 = ctx.R13;
                    uint __addr1208692768 = (uint)(__dst1208692768 - 24);
                    Write32(__addr1208692768, ctx.R4);
                    Write32(__addr1208692768 + 4, ctx.R5);
                    Write32(__addr1208692768 + 8, ctx.R6);
                    Write32(__addr1208692768 + 12, ctx.R7);
                    Write32(__addr1208692768 + 16, ctx.R8);
                    Write32(__addr1208692768 + 20, ctx.R9);
                    Cycles -= SequentialSaving(__addr1208692768, 6);
                    ctx.R13 = __dst1208692768 - 24;
                }
                // add r9,r1,r2
                ctx.R9 = ctx.R1 + ctx.R2;
                // mov r12,r2, asr #0x5
                ctx.R12 = ctx.R2 >> 5;
                // add r12,r1,r12, lsl #0x5
                ctx.R12 = ctx.R1 + (ctx.R12 << 5);
                // mov r2,r0
                ctx.R2 = ctx.R0;
                // mov r3,r2
                ctx.R3 = ctx.R2;
                // mov r4,r2
                ctx.R4 = ctx.R2;
                // mov r5,r2
                ctx.R5 = ctx.R2;
                // mov r6,r2
                ctx.R6 = ctx.R2;
                // mov r7,r2
                ctx.R7 = ctx.R2;
                // mov r8,r2
                ctx.R8 = ctx.R2;
                // Before this head, R9 = R1 + R2 marks the end, R12 = R1 + ((R2 >> 5) << 5) marks
                // the end of the 32-byte part, and R2 to R8 hold copies of R0. With R2 = 100, R12
                // = R1 + 96, so this loop runs three times and the word loop then stores one more
                // word at offset 96.
                __resume_1:
                // cmp r1,r12
                Cycles += 6;
                NoteBlock(ctx, 0x037FE858);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x037FE858);
                {
                    // Only N and V are set here, since only the signed less-than test reads them.
                    uint op1_1336245372 = ctx.R1;
                    uint op2_1336245372 = ctx.R12;
                    uint op_1336245372 = op1_1336245372 - op2_1336245372;
                    ctx.N = (int)op_1336245372 < 0;
                    ctx.V = (((op1_1336245372 ^ op2_1336245372) & (op1_1336245372 ^ op_1336245372)) >> 31 & 1) != 0;
                }
                // stmlt r1!,{r0,r2,r3,r4,r5,r6,r7,r8}
                if (ctx.N != ctx.V)
                {
                    // Stores R0 and its seven copies at R1 through R1 + 28, then moves R1 up by
                    // 32.
                    uint __dst1209231846 = ctx.R1;
                    uint __addr1209231846 = (uint)(__dst1209231846);
                    Write32(__addr1209231846, ctx.R0);
                    Write32(__addr1209231846 + 4, ctx.R2);
                    Write32(__addr1209231846 + 8, ctx.R3);
                    Write32(__addr1209231846 + 12, ctx.R4);
                    Write32(__addr1209231846 + 16, ctx.R5);
                    Write32(__addr1209231846 + 20, ctx.R6);
                    Write32(__addr1209231846 + 24, ctx.R7);
                    Write32(__addr1209231846 + 28, ctx.R8);
                    Cycles -= SequentialSaving(__addr1209231846, 8);
                    ctx.R1 = __dst1209231846 + 32;
                }
                // blt LAB_037fe858
                if (ctx.N != ctx.V)
                {
                    Cycles += 4;
                    goto __resume_1;
                }
                // Word loop for the remainder below R9, entered directly once the block loop ends.
                __resume_2:
                // cmp r1,r9
                while (true)
                {
                    Cycles += 6;
                    NoteBlock(ctx, 0x037FE864);
                    if (Cycles >= NextEvent)
                        HandleEvents(ctx, 0x037FE864);
                    {
                        uint op1_1336245399 = ctx.R1;
                        uint op2_1336245399 = ctx.R9;
                        uint op_1336245399 = op1_1336245399 - op2_1336245399;
                        ctx.N = (int)op_1336245399 < 0;
                        ctx.Z = op_1336245399 == 0;
                        ctx.C = op1_1336245399 >= op2_1336245399;
                        ctx.V = (((op1_1336245399 ^ op2_1336245399) & (op1_1336245399 ^ op_1336245399)) >> 31 & 1) != 0;
                    }
                    // strlt r0,[r1],#0x4
                    if (ctx.N != ctx.V)
                    {
                        // Post-indexed store of R0, then R1 advances by 4.
                        uint __addr1336245403 = ctx.R1;
                        Write32(__addr1336245403, ctx.R0);
                        ctx.R1 = __addr1336245403 + 4;
                    }
                    // blt LAB_037fe864
                    if (ctx.N != ctx.V)
                    {
                        Cycles += 4;
                        continue;
                    }
                    // ldmia sp!,{r4,r5,r6,r7,r8,r9}
                    Cycles += 6;
                    // Restores R4 to R9 in push order and raises SP by 24, then returns through
                    // R14, which this method does not change.
                    uint __addr1336911644 = (uint)(ctx.R13);
                    ctx.R4 = Read32(__addr1336911644);
                    ctx.R5 = Read32(__addr1336911644 + 4);
                    ctx.R6 = Read32(__addr1336911644 + 8);
                    ctx.R7 = Read32(__addr1336911644 + 12);
                    ctx.R8 = Read32(__addr1336911644 + 16);
                    ctx.R9 = Read32(__addr1336911644 + 20);
                    Cycles -= SequentialSaving(__addr1336911644, 6);
                    ctx.R13 = __addr1336911644 + 24;
                    Cycles += JumpCycles(ctx.R14, ((ctx.R14 & 1) != 0));
                    uint __next = ctx.R14;
                    // A return to the caller leaves through __out; a target at either loop head
                    // re-enters that loop with the registers just restored from the stack.
                    if ((__next & 0xFFFFFFFEu) == __nextCall)
                        goto __out;
                    if ((__next & 0xFFFFFFFEu) == 0x037FE858)
                        goto __resume_1;
                    if ((__next & 0xFFFFFFFEu) == 0x037FE864)
                        goto __resume_2;
                    // Covers 0x037FE82E to 0x037FE877; targets outside it go to IndirectJump and
                    // TailJump.
                    if ((__next & 0xFFFFFFFEu) - 0x037FE82E < 74)
                        throw JumpError(@"FUN_037FE82C", 0x037FE874, __next);
                    uint __nextLR = ctx.R14;
                    IndirectJump(ctx, __next);
                    TailJump(ctx, __nextLR, __nextCall);
                    // After the tail jump, control still reaches __out, which sets the T bit from
                    // R14.
                    break;
                }
            __out:
                // bx lr
                ctx.WriteCPSR((ctx.CPSR & ~0x000020u) | (ctx.R14 & 1) << 5, 0xFF);
            }
        }
    }
}
