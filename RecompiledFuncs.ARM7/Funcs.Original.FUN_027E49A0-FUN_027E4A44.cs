/*
 * Walks a table of variable-length entries and fills an output record with one slot per entry,
 * then pops the caller's frame and returns. The loop is split over several methods that hand
 * control to one another: static_2_027E4940 handles one entry, the scan pair
 * FUN_027E49A0/static_2_027E4988 checks up to 0x20 bytes, static_2_027E49AC and static_2_027E49C8
 * are the entry tails reached from different branches, and FUN_027E4A0C tests the loop bound and
 * writes the record header. All state lives in ctx: R5 holds the entry count at +8, R6 the record,
 * R7 the index, R8 the source cursor, R9 the destination cursor and R11 the current entry size.
 * Each call site is tagged with its return address, so a pending resume can re-enter a method just
 * after that call.
 */
using LibRecomp;
using NTRModern.ARM7;
using LibRecomp.ARM7;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Body of one loop pass. It reads the entry header at R8, calls FUN_037FE90C, and then
            /// picks a tail: static_2_027E49C8 when R4 is zero, static_2_027E49AC when the halfword
            /// at R9+0xA is 0 or above 0x20, and otherwise the byte scan starting at FUN_027E49A0
            /// with R1 = 0.
            /// </summary>
            static public void static_2_027E4940(RecompContext ctx) // address: 0x27e4940
            {
                Recomp.NoteEntry(0x27E4940);
                // The entry R14 with its Thumb bit cleared is passed to TailJump after each
                // branch-as-call, so the tail path is compared against the return address this
                // method was entered with.
                var prev_ctx_R14 = ctx.R14 & ~1u;

                // When a resume is pending for 0x027E495C, the header read and the call are
                // skipped and execution picks up at the R4 test with registers as the resume left
                // them.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x027E495C)) {
                    Scheduler.Cycles += 30;
                    Recomp.NoteBlock(ctx, 0x27E4940);
                    // Cycles are charged before the block's work, so HandleEvents sees the count
                    // for this block once it reaches NextEvent.
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x27E4940);
                    ctx.R1 = Loads.Halfword(ctx.R8); // ldrh
                    ctx.R0 = ctx.R8; // mov
                    // The shift left by 17 pushes bit 15 of the halfword out of the 32-bit
                    // register, and the shift right by 16 leaves twice the low 15 bits. Example:
                    // 0x8010 becomes 0x00200000, then 0x20.
                    ctx.R1 = ctx.R1 << 0x11; // mov
                    // R11 keeps this size for the whole pass. It later advances both R8 and R9, so
                    // it must not be overwritten before the tail code runs.
                    ctx.R11 = ctx.R1 >> 0x10; // mov
                    ctx.R1 = ctx.R9; // mov
                    // The call receives R0 = source entry (R8), R1 = destination cursor (R9) and
                    // R2 = the size from R11.
                    ctx.R2 = ctx.R11; // mov
                    Scheduler.Cycles += 4;
                    // R14 is set to the address after the call so the callee returns there. The
                    // same value tags the active-call entry that a resume looks for.
                    ctx.R14 = 0x027E495C;
                    Recomp.PushActiveCall(0x027E495C);
                    Funcs.FUN_037FE90C(ctx); // bl FUN_037FE90C
                    Recomp.PopActiveCall();
                    // If an unwind is in progress and this return address is not where it resumes,
                    // the method returns at once and the rest of the body does not run.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E495C)) return;
                }
                Scheduler.Cycles += 8;
                // A compare with zero: Z is set only when R4 == 0. In that case the count check is
                // skipped and control goes straight to the slot-filling tail.
                var tmp2 = (uint)((uint)ctx.R4 - (uint)(uint)0x0); // cmp
                ctx.N = (int)tmp2 < 0;
                ctx.Z = tmp2 == 0;
                ctx.C = ctx.R4 >= (uint)0x0;
                ctx.V = (int)((ctx.R4 ^ (uint)0x0) & (ctx.R4 ^ tmp2)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    var temp_lr = ctx.R14;
                    Funcs.static_2_027E49C8(ctx); /* b */ // b
                    Recomp.TailJump(ctx, temp_lr, prev_ctx_R14);

                    return;
                }
                Scheduler.Cycles += 18;
                // Reads the 16-bit byte count kept at R9+0xA. Its range decides whether the bytes
                // at R9+0xC need scanning.
                ctx.R2 = Loads.Halfword((uint)(ctx.R9 + 0xA)); // ldrh
                var tmp3 = (uint)((uint)ctx.R2 - (uint)(uint)0x0); // cmp
                ctx.N = (int)tmp3 < 0;
                ctx.Z = tmp3 == 0;
                ctx.C = ctx.R2 >= (uint)0x0;
                ctx.V = (int)((ctx.R2 ^ (uint)0x0) & (ctx.R2 ^ tmp3)) < 0;
                // A count of zero clears R0. The R0 == 0 path in static_2_027E49AC stores R4 into
                // the count field and makes the 0x20-byte call.
                if (ctx.Z)
                {
                    ctx.R0 = (uint)0x0; // mov
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    var temp_lr_1 = ctx.R14;
                    Funcs.static_2_027E49AC(ctx); /* beq */ // beq
                    Recomp.TailJump(ctx, temp_lr_1, prev_ctx_R14);

                    return;
                }
                Scheduler.Cycles += 12;
                var tmp4 = (uint)((uint)ctx.R2 - (uint)(uint)0x20); // cmp
                ctx.N = (int)tmp4 < 0;
                ctx.Z = tmp4 == 0;
                ctx.C = ctx.R2 >= (uint)0x20;
                ctx.V = (int)((ctx.R2 ^ (uint)0x20) & (ctx.R2 ^ tmp4)) < 0;
                // The higher-and-not-equal test is unsigned, so counts 0x21 to 0xFFFF take the
                // same R0 = 0 path as a zero count.
                if (ctx.C && !ctx.Z)
                {
                    ctx.R0 = (uint)0x0; // mov
                }
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    var temp_lr_2 = ctx.R14;
                    Funcs.static_2_027E49AC(ctx); /* bhs */ // bhs
                    Recomp.TailJump(ctx, temp_lr_2, prev_ctx_R14);

                    return;
                }
                Scheduler.Cycles += 8;
                // The count is 1..0x20 here. R1 becomes the scan index, and R2 still holds the
                // count as the loop bound.
                ctx.R1 = (uint)0; // mov
                Scheduler.Cycles += 22;
                var temp_lr_3 = ctx.R14;
                Funcs.FUN_027E49A0(ctx); /* b */ // b
                Recomp.TailJump(ctx, temp_lr_3, prev_ctx_R14);
            }

            /// <summary>
            /// One scan step. It tests the byte at R9 + 0xC + R1, exits to static_2_027E49AC with
            /// R0 = 1 on the first non-zero byte, and otherwise moves R1 on and re-enters the bound
            /// check.
            /// </summary>
            static public void static_2_027E4988(RecompContext ctx) // address: 0x27e4988
            {
                Recomp.NoteEntry(0x27E4988);
                var prev_ctx_R14 = ctx.R14 & ~1u;

                Scheduler.Cycles += 22;
                Recomp.NoteBlock(ctx, 0x27E4988);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x27E4988);
                ctx.R0 = ctx.R9 + ctx.R1; // add
                // A byte load, so only values 0..0xFF are tested. Any non-zero value ends the
                // scan.
                ctx.R0 = Memory.Read8((uint)(ctx.R0 + 0xC)); // ldrb
                var tmp1 = (uint)((uint)ctx.R0 - (uint)(uint)0x0); // cmp
                ctx.N = (int)tmp1 < 0;
                ctx.Z = tmp1 == 0;
                ctx.C = ctx.R0 >= (uint)0x0;
                ctx.V = (int)((ctx.R0 ^ (uint)0x0) & (ctx.R0 ^ tmp1)) < 0;
                if (!ctx.Z)
                {
                    // R0 = 1 tells static_2_027E49AC that stored data is present, so it leaves the
                    // count field and the 0x20 bytes alone.
                    ctx.R0 = (uint)1; // mov
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    var temp_lr = ctx.R14;
                    Funcs.static_2_027E49AC(ctx); /* bne */ // bne
                    Recomp.TailJump(ctx, temp_lr, prev_ctx_R14);

                    return;
                }
                Scheduler.Cycles += 4;
                ctx.R1 = ctx.R1 + 1; // add
                // A direct call closes the loop, so each scanned byte adds another host stack
                // frame. With the count capped at 0x20, that is at most 0x20 nested steps.
                Funcs.FUN_027E49A0(ctx); // fallthrough? -> FUN_027e49a0
            }

            /// <summary>
            /// Scan bound check, followed by the shared entry tail. While R1 &lt; R2 it goes to
            /// static_2_027E4988. Once the scan ends with every byte zero, it stores R4 at R9+0xA,
            /// calls FUN_037FE90C for 0x20 bytes and then runs the four tail stages.
            /// </summary>
            static public void FUN_027E49A0(RecompContext ctx) // address: 0x27e49a0
            {
                Recomp.NoteEntry(0x27E49A0);
                var prev_ctx_R14 = ctx.R14 & ~1u;

                // resume_stage maps a pending return address to the stage after that call: 1 after
                // 0x027E49C8, up to 4 after 0x027E49F4. Each later block runs only when its stage
                // number is at least the resumed one.
                var resume_stage = 0;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x027E49C8)) resume_stage = 1;
                    else if (Recomp.TakePendingResume(0x027E49DC)) resume_stage = 2;
                    else if (Recomp.TakePendingResume(0x027E49E4)) resume_stage = 3;
                    else if (Recomp.TakePendingResume(0x027E49F4)) resume_stage = 4;
                }

                if (resume_stage == 0)
                {
                    Scheduler.Cycles += 8;
                    Recomp.NoteBlock(ctx, 0x27E49A0);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x27E49A0);
                    var tmp5 = (uint)((uint)ctx.R1 - (uint)ctx.R2); // cmp
                    ctx.N = (int)tmp5 < 0;
                    ctx.Z = tmp5 == 0;
                    ctx.C = ctx.R1 >= ctx.R2;
                    ctx.V = (int)((ctx.R1 ^ ctx.R2) & (ctx.R1 ^ tmp5)) < 0;
                    // N != V is the signed less-than test, so R1 and R2 are compared as signed
                    // values. With R2 = 3, the steps run for R1 = 0, 1 and 2, then fall through.
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += 22;
                        var temp_lr = ctx.R14;
                        Funcs.static_2_027E4988(ctx); /* blt */ // blt
                        Recomp.TailJump(ctx, temp_lr, prev_ctx_R14);

                        return;
                    }
                    Scheduler.Cycles += 12;
                    // R0 is set to zero right before the compare, so Z is always set here and the
                    // else branch runs.
                    ctx.R0 = (uint)0; // mov
                    var tmp6 = (uint)((uint)ctx.R0 - (uint)(uint)0x0); // cmp
                    ctx.N = (int)tmp6 < 0;
                    ctx.Z = tmp6 == 0;
                    ctx.C = ctx.R0 >= (uint)0x0;
                    ctx.V = (int)((ctx.R0 ^ (uint)0x0) & (ctx.R0 ^ tmp6)) < 0;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 22; // bne
                    }
                    else
                    {
                        Scheduler.Cycles += 34;
                        // The call gets R0 = SP+0x4E, R1 = R9+0xC and R2 = 0x20. The 16-bit store
                        // of R4 to R9+0xA happens first, so the count field is already updated
                        // before the call.
                        ctx.R0 = ctx.R13 + 0x4E; // add
                        ctx.R1 = ctx.R9 + 0xC; // add
                        ctx.R2 = 0x20; // mov
                        Memory.Write16((uint)(ctx.R9 + 0xA), (ushort)ctx.R4); // strh
                        Scheduler.Cycles += 4;
                        ctx.R14 = 0x027E49C8;
                        Recomp.PushActiveCall(0x027E49C8);
                        Funcs.FUN_037FE90C(ctx); /* bl */ // bl
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E49C8)) return;
                    }
                }

                if (resume_stage <= 1)
                {
                    Scheduler.Cycles += 36;
                    // R6 + R7*4 + 0x10 is the 32-bit slot for entry R7. It records where this
                    // entry's data starts (R9). Example: R7 = 2 gives R6+0x18.
                    ctx.R0 = ctx.R6 + (ctx.R7 << 0x2); // add
                    Memory.Write32((uint)(ctx.R0 + 0x10), ctx.R9); // str
                    ctx.R0 = Loads.Halfword((uint)(ctx.R8 + 0x2)); // ldrh
                    // Only the low byte of the halfword at R8+2 is passed to FUN_027E4560.
                    ctx.R0 = ctx.R0 & 0xFF; // and
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x027E49DC;
                    Recomp.PushActiveCall(0x027E49DC);
                    Funcs.FUN_027E4560(ctx); /* bl */ // bl
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E49DC)) return;
                }

                if (resume_stage <= 2)
                {
                    Scheduler.Cycles += 22;
                    // The result of FUN_027E4560 is saved at SP+0x14, because R0 is overwritten by
                    // FUN_027E15B0 before it is needed again.
                    Memory.Write32((uint)(ctx.R13 + 0x14), ctx.R0); // str
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x027E49E4;
                    Recomp.PushActiveCall(0x027E49E4);
                    Funcs.FUN_027E15B0(ctx); /* bl */ // bl
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E49E4)) return;
                }

                if (resume_stage <= 3)
                {
                    Scheduler.Cycles += 32;
                    ctx.R1 = ctx.R6 + (ctx.R7 << 0x1); // add
                    // R6 + R7*2 + 0x50 is the 16-bit slot for entry R7. It receives the low half
                    // of FUN_027E15B0's result.
                    Memory.Write16((uint)(ctx.R1 + 0x50), (ushort)ctx.R0); // strh
                    // The saved FUN_027E4560 result is reloaded into R0 as the argument to
                    // FUN_027E4574.
                    ctx.R0 = Loads.Word((uint)(ctx.R13 + 0x14)); // ldr
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x027E49F4;
                    Recomp.PushActiveCall(0x027E49F4);
                    Funcs.FUN_027E4574(ctx); /* bl */ // bl
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E49F4)) return;
                }

                Scheduler.Cycles += 24;
                // The destination moves past the entry by R11 bytes. tst sets only N and Z, so the
                // C and V left by earlier compares stay as they were.
                ctx.R9 = ctx.R9 + ctx.R11; // add
                var tmp7 = (uint)ctx.R9 & 0x2; // tst
                ctx.N = (int)tmp7 < 0;
                ctx.Z = tmp7 == 0;
                if (!ctx.Z)
                {
                    // If bit 1 is set, R9 is rounded up to the next multiple of 4 by adding 2 and
                    // clearing the low two bits. Example: 0x1012 becomes 0x1014, while 0x1014
                    // stays the same.
                    ctx.R0 = ctx.R9 + 0x2; // add
                }
                // The source cursor moves by the same R11 and is not rounded. This happens between
                // the two conditional steps and does not disturb Z.
                ctx.R8 = ctx.R8 + ctx.R11; // add
                if (!ctx.Z)
                {
                    ctx.R9 = ctx.R0 & 0xFFFFFFFC; // bic
                }
                ctx.R7 = ctx.R7 + 0x1; // add
                // Loop control returns to the bound check with R7 counting the finished entry.
                Funcs.FUN_027E4A0C(ctx); /* b */ // b
            }

            /// <summary>
            /// Entry tail reached with a scan result in R0. When R0 == 0 (count 0, count above
            /// 0x20, or no branch to here with a non-zero byte), it writes R4 to the count field
            /// and calls FUN_037FE90C for 0x20 bytes. When R0 != 0, it skips both. It then runs the
            /// same four stages as FUN_027E49A0.
            /// </summary>
            static public void static_2_027E49AC(RecompContext ctx) // address: 0x27e49ac
            {
                Recomp.NoteEntry(0x27E49AC);

                // Resume points match those in FUN_027E49A0. A resume that lands here skips the R0
                // test and any stage already done.
                var resume_stage = 0;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x027E49C8)) resume_stage = 1;
                    else if (Recomp.TakePendingResume(0x027E49DC)) resume_stage = 2;
                    else if (Recomp.TakePendingResume(0x027E49E4)) resume_stage = 3;
                    else if (Recomp.TakePendingResume(0x027E49F4)) resume_stage = 4;
                }

                if (resume_stage == 0)
                {
                    Scheduler.Cycles += 8;
                    Recomp.NoteBlock(ctx, 0x27E49AC);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x27E49AC);
                    var tmp8 = (uint)((uint)ctx.R0 - (uint)(uint)0x0); // cmp
                    ctx.N = (int)tmp8 < 0;
                    ctx.Z = tmp8 == 0;
                    ctx.C = ctx.R0 >= (uint)0x0;
                    ctx.V = (int)((ctx.R0 ^ (uint)0x0) & (ctx.R0 ^ tmp8)) < 0;
                    // A non-zero R0 only adds the branch cycles. The count field at R9+0xA and the
                    // bytes at R9+0xC stay untouched.
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 22; // bne
                    }
                    else
                    {
                        Scheduler.Cycles += 34;
                        ctx.R0 = ctx.R13 + 0x4E; // add
                        ctx.R1 = ctx.R9 + 0xC; // add
                        ctx.R2 = 0x20; // mov
                        Memory.Write16((uint)(ctx.R9 + 0xA), (ushort)ctx.R4); // strh
                        Scheduler.Cycles += 4;
                        ctx.R14 = 0x027E49C8;
                        Recomp.PushActiveCall(0x027E49C8);
                        Funcs.FUN_037FE90C(ctx); // bl FUN_037FE90C
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E49C8)) return;
                    }
                }

                if (resume_stage <= 1)
                {
                    Scheduler.Cycles += 36;
                    ctx.R0 = ctx.R6 + (ctx.R7 << 0x2); // add
                    // Stores the entry start pointer into the record slot for index R7, as in
                    // FUN_027E49A0.
                    Memory.Write32((uint)(ctx.R0 + 0x10), ctx.R9); // str
                    ctx.R0 = Loads.Halfword((uint)(ctx.R8 + 0x2)); // ldrh
                    ctx.R0 = ctx.R0 & 0xFF; // and
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x027E49DC;
                    Recomp.PushActiveCall(0x027E49DC);
                    Funcs.FUN_027E4560(ctx); // bl FUN_027E4560
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E49DC)) return;
                }

                if (resume_stage <= 2)
                {
                    Scheduler.Cycles += 22;
                    Memory.Write32((uint)(ctx.R13 + 0x14), ctx.R0); // str
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x027E49E4;
                    Recomp.PushActiveCall(0x027E49E4);
                    Funcs.FUN_027E15B0(ctx); // bl FUN_027E15B0
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E49E4)) return;
                }

                if (resume_stage <= 3)
                {
                    Scheduler.Cycles += 32;
                    ctx.R1 = ctx.R6 + (ctx.R7 << 0x1); // add
                    Memory.Write16((uint)(ctx.R1 + 0x50), (ushort)ctx.R0); // strh
                    ctx.R0 = Loads.Word((uint)(ctx.R13 + 0x14)); // ldr
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x027E49F4;
                    Recomp.PushActiveCall(0x027E49F4);
                    Funcs.FUN_027E4574(ctx); // bl FUN_027E4574
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E49F4)) return;
                }

                Scheduler.Cycles += 24;
                // Advances and aligns R9 and R8 the same way as FUN_027E49A0, then counts the
                // entry in R7.
                ctx.R9 = ctx.R9 + ctx.R11; // add
                var tmp9 = (uint)ctx.R9 & 0x2; // tst
                ctx.N = (int)tmp9 < 0;
                ctx.Z = tmp9 == 0;
                if (!ctx.Z)
                {
                    ctx.R0 = ctx.R9 + 0x2; // add
                }
                ctx.R8 = ctx.R8 + ctx.R11; // add
                if (!ctx.Z)
                {
                    ctx.R9 = ctx.R0 & 0xFFFFFFFC; // bic
                }
                ctx.R7 = ctx.R7 + 0x1; // add
                Funcs.FUN_027E4A0C(ctx); // fallthrough? -> FUN_027e4a0c
            }

            /// <summary>
            /// Tail used when R4 is zero. It skips the count check and the 0x20-byte call and
            /// starts with the record slot store. Because it has no call at 0x027E49C8, its resume
            /// stages are shifted down by one compared with the other two tails.
            /// </summary>
            static public void static_2_027E49C8(RecompContext ctx) // address: 0x27e49c8
            {
                Recomp.NoteEntry(0x27E49C8);

                // Stage 1 resumes after FUN_027E4560, 2 after FUN_027E15B0 and 3 after
                // FUN_027E4574.
                var resume_stage = 0;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x027E49DC)) resume_stage = 1;
                    else if (Recomp.TakePendingResume(0x027E49E4)) resume_stage = 2;
                    else if (Recomp.TakePendingResume(0x027E49F4)) resume_stage = 3;
                }

                if (resume_stage == 0)
                {
                    Scheduler.Cycles += 36;
                    Recomp.NoteBlock(ctx, 0x27E49C8);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x27E49C8);
                    ctx.R0 = ctx.R6 + (ctx.R7 << 0x2); // add
                    Memory.Write32((uint)(ctx.R0 + 0x10), ctx.R9); // str
                    ctx.R0 = Loads.Halfword((uint)(ctx.R8 + 0x2)); // ldrh
                    ctx.R0 = ctx.R0 & 0xFF; // and
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x027E49DC;
                    Recomp.PushActiveCall(0x027E49DC);
                    Funcs.FUN_027E4560(ctx); // bl FUN_027E4560
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E49DC)) return;
                }

                if (resume_stage <= 1)
                {
                    Scheduler.Cycles += 22;
                    Memory.Write32((uint)(ctx.R13 + 0x14), ctx.R0); // str
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x027E49E4;
                    Recomp.PushActiveCall(0x027E49E4);
                    Funcs.FUN_027E15B0(ctx); // bl FUN_027E15B0
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E49E4)) return;
                }

                if (resume_stage <= 2)
                {
                    Scheduler.Cycles += 32;
                    ctx.R1 = ctx.R6 + (ctx.R7 << 0x1); // add
                    Memory.Write16((uint)(ctx.R1 + 0x50), (ushort)ctx.R0); // strh
                    ctx.R0 = Loads.Word((uint)(ctx.R13 + 0x14)); // ldr
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x027E49F4;
                    Recomp.PushActiveCall(0x027E49F4);
                    Funcs.FUN_027E4574(ctx); // bl FUN_027E4574
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E49F4)) return;
                }

                Scheduler.Cycles += 24;
                // The same cursor advance as the other tails. R9 ends up 4-byte aligned, assuming
                // it was at least 2-byte aligned.
                ctx.R9 = ctx.R9 + ctx.R11; // add
                var tmp10 = (uint)ctx.R9 & 0x2; // tst
                ctx.N = (int)tmp10 < 0;
                ctx.Z = tmp10 == 0;
                if (!ctx.Z)
                {
                    ctx.R0 = ctx.R9 + 0x2; // add
                }
                ctx.R8 = ctx.R8 + ctx.R11; // add
                if (!ctx.Z)
                {
                    ctx.R9 = ctx.R0 & 0xFFFFFFFC; // bic
                }
                ctx.R7 = ctx.R7 + 0x1; // add
                Funcs.FUN_027E4A0C(ctx); // fallthrough? -> FUN_027e4a0c
            }

            /// <summary>
            /// Loop bound and record header. While R7 &lt; the count at R5+8 it starts another
            /// pass. Otherwise it fills the header fields of the record at R6 and falls into the
            /// return path.
            /// </summary>
            static public void FUN_027E4A0C(RecompContext ctx) // address: 0x27e4a0c
            {
                Recomp.NoteEntry(0x27E4A0C);
                var prev_ctx_R14 = ctx.R14 & ~1u;

                Scheduler.Cycles += 14;
                Recomp.NoteBlock(ctx, 0x27E4A0C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x27E4A0C);
                // The count is re-read from memory on every pass rather than held in a register.
                // The N != V test compares it with R7 as signed.
                ctx.R0 = Loads.Halfword((uint)(ctx.R5 + 0x8)); // ldrh
                var tmp11 = (uint)((uint)ctx.R7 - (uint)ctx.R0); // cmp
                ctx.N = (int)tmp11 < 0;
                ctx.Z = tmp11 == 0;
                ctx.C = ctx.R7 >= ctx.R0;
                ctx.V = (int)((ctx.R7 ^ ctx.R0) & (ctx.R7 ^ tmp11)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += 22;
                    var temp_lr = ctx.R14;
                    Funcs.static_2_027E4940(ctx); /* blt */ // blt
                    // The next pass runs as a nested call, so the host stack grows by one chain of
                    // frames per entry until the bound is reached.
                    Recomp.TailJump(ctx, temp_lr, prev_ctx_R14);

                    return;
                }
                Scheduler.Cycles += 94;
                ctx.R0 = (uint)0x26; // mov
                // Header fields written once after the loop: +0 = 0x26, +2 = 0, +8 = 5, and +0xE =
                // the entry count read again from R5+8.
                Memory.Write16((uint)(ctx.R6 + 0x0), (ushort)ctx.R0); // strh
                ctx.R0 = (uint)0x0; // mov
                Memory.Write16((uint)(ctx.R6 + 0x2), (ushort)ctx.R0); // strh
                ctx.R0 = (uint)0x5; // mov
                Memory.Write16((uint)(ctx.R6 + 0x8), (ushort)ctx.R0); // strh
                ctx.R1 = Loads.Halfword((uint)(ctx.R5 + 0x8)); // ldrh
                // Arithmetic shift keeps the sign. R10 = 0x64 gives 0x32, and R10 = 0xFFFFFFFE
                // gives 0xFFFFFFFF. The result is stored at R6+0xA by FUN_027E4A3C.
                ctx.R0 = (uint)((int)ctx.R10 >> 0x1); // asrs
                Memory.Write16((uint)(ctx.R6 + 0xE), (ushort)ctx.R1); // strh
                Funcs.FUN_027E4A3C(ctx); // fallthrough? -> FUN_027e4a3c
            }

            /// <summary>
            /// Stores the halved R10 value into the record and passes the record address in R0 to
            /// the final call.
            /// </summary>
            static public void FUN_027E4A3C(RecompContext ctx) // address: 0x27e4a3c
            {
                Recomp.NoteEntry(0x27E4A3C);
                Scheduler.Cycles += 22;
                Recomp.NoteBlock(ctx, 0x27E4A3C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x27E4A3C);
                Memory.Write16((uint)(ctx.R6 + 0xA), (ushort)ctx.R0); // strh
                ctx.R0 = ctx.R6; // mov
                Funcs.FUN_027E4A44(ctx); // fallthrough? -> FUN_027e4a44
            }

            /// <summary>
            /// Makes the final call with R0 = record, then tears down the frame and returns to the
            /// address popped from the stack.
            /// </summary>
            static public void FUN_027E4A44(RecompContext ctx) // address: 0x27e4a44
            {
                Recomp.NoteEntry(0x27E4A44);
                var prev_ctx_R14 = ctx.R14 & ~1u;

                // A resume at 0x027E4A48 skips the call and goes straight to the frame teardown.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x027E4A48)) {
                    // Block sequence: 0x0027E4A44, 0x0027E4A46
                    Scheduler.Cycles += 4;
                    Recomp.NoteBlock(ctx, 0x27E4A44);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x27E4A44);
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x027E4A48;
                    Recomp.PushActiveCall(0x027E4A48);
                    Funcs.FUN_0380506C(ctx); /* bl */ // bl
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E4A48)) return;
                }
                Scheduler.Cycles += 18;
                // Releases 0x4C8 bytes of locals, covering the scratch words used at SP+0x14 and
                // SP+0x4E. SP then points at the ten saved registers.
                ctx.R13 = ctx.R13 + 0xC8; // add
                ctx.R13 = ctx.R13 + 0x400; // add
                var tmp = ctx.R13;
                var tmp_dslot = tmp; // ldmia
                // Pops R3–R11 and R14 from consecutive words, as ldmia does. R3 is restored along
                // with the others.
                ctx.R3 = Memory.Read32((uint)tmp_dslot + 0x0);
                ctx.R4 = Memory.Read32((uint)tmp_dslot + 0x4);
                ctx.R5 = Memory.Read32((uint)tmp_dslot + 0x8);
                ctx.R6 = Memory.Read32((uint)tmp_dslot + 0xC);
                ctx.R7 = Memory.Read32((uint)tmp_dslot + 0x10);
                ctx.R8 = Memory.Read32((uint)tmp_dslot + 0x14);
                ctx.R9 = Memory.Read32((uint)tmp_dslot + 0x18);
                ctx.R10 = Memory.Read32((uint)tmp_dslot + 0x1C);
                ctx.R11 = Memory.Read32((uint)tmp_dslot + 0x20);
                ctx.R14 = Memory.Read32((uint)tmp_dslot + 0x24);
                // Ten back-to-back word loads are charged as a burst, so the discount from
                // SequentialSaving is subtracted from the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_dslot, 10);
                ctx.R13 = tmp + 0x28; // add 
                var jr_target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(jr_target, (jr_target & 1) != 0);
                // If the popped return address matches the one this method was entered with, the
                // host method simply returns. Otherwise control moves to the popped target through
                // IndirectJump and TailJump.
                if ((jr_target & ~1u) != prev_ctx_R14)
                {
                    // A popped address inside this function's own return sequence cannot be
                    // reached by an indirect jump, so it raises a JumpError.
                    if ((jr_target & ~1u) >= 0x027E4A46u && (jr_target & ~1u) <= 0x027E4A57u)
                        throw Recomp.JumpError("FUN_027E4A44", 0x027E4A54u, jr_target);
                    var temp_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, jr_target);
                    Recomp.TailJump(ctx, temp_lr, prev_ctx_R14);
                }
                // Bit 0 of the return address sets the T flag (CPSR bit 5), choosing Thumb or ARM
                // state for the code returned to. Example: R14 = 0x02001235 sets T.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((ctx.R14) >> 0 & 0x1) << 5), 0xFF);
            }

            /// <summary>
            /// Resume entry just after the FUN_0380506C call. It performs the same frame teardown
            /// and return as FUN_027E4A44.
            /// </summary>
            static public void static_2_027E4A48(RecompContext ctx) // address: 0x27e4a48
            {
                Recomp.NoteEntry(0x27E4A48);
                var prev_ctx_R14 = ctx.R14 & ~1u;

                // Block sequence: 0x0027E4A48, 0x0027E4A4A
                Scheduler.Cycles += 18;
                Recomp.NoteBlock(ctx, 0x27E4A48);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x27E4A48);
                ctx.R13 = ctx.R13 + 0xC8; // add
                ctx.R13 = ctx.R13 + 0x400; // add
                var tmp = ctx.R13;
                var tmp_dslot = tmp; // ldmia
                ctx.R3 = Memory.Read32((uint)tmp_dslot + 0x0);
                ctx.R4 = Memory.Read32((uint)tmp_dslot + 0x4);
                ctx.R5 = Memory.Read32((uint)tmp_dslot + 0x8);
                ctx.R6 = Memory.Read32((uint)tmp_dslot + 0xC);
                ctx.R7 = Memory.Read32((uint)tmp_dslot + 0x10);
                ctx.R8 = Memory.Read32((uint)tmp_dslot + 0x14);
                ctx.R9 = Memory.Read32((uint)tmp_dslot + 0x18);
                ctx.R10 = Memory.Read32((uint)tmp_dslot + 0x1C);
                ctx.R11 = Memory.Read32((uint)tmp_dslot + 0x20);
                ctx.R14 = Memory.Read32((uint)tmp_dslot + 0x24);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_dslot, 10);
                ctx.R13 = tmp + 0x28; // add 
                var jr_target_1 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(jr_target_1, (jr_target_1 & 1) != 0);
                if ((jr_target_1 & ~1u) != prev_ctx_R14)
                {
                    // The guarded range starts at 0x027E4A4A, the first address after this entry
                    // block.
                    if ((jr_target_1 & ~1u) >= 0x027E4A4Au && (jr_target_1 & ~1u) <= 0x027E4A57u)
                        throw Recomp.JumpError("static_2_027E4A48", 0x027E4A54u, jr_target_1);
                    var temp_lr_2 = ctx.R14;
                    Recomp.IndirectJump(ctx, jr_target_1);
                    Recomp.TailJump(ctx, temp_lr_2, prev_ctx_R14);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((ctx.R14) >> 0 & 0x1) << 5), 0xFF);
            }
        }
    }
}
