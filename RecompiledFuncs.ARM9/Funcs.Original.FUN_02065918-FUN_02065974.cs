/*
 * Emulates two ARM9 Thumb routines: each C# block carries out the instruction named in the comment
 * above it on the registers, flags and memory of a RecompContext, and charges its cost to
 * Scheduler.Cycles. FUN_02065918 passes 1 or 0 to FUN_02086B54, depending on whether a word
 * reached through a pointer is nonzero. Then, if two global words share a bit with a mask and
 * FUN_0205F324 returns 0, it sets bit 0 of a word at a fixed address plus 0x30, and it returns 1.
 * FUN_02065974 calls a function pointer from an object's table and passes the result, with stack
 * slots, to FUN_020C2EF8. When that call returns a nonzero pointer and the sp+4 slot reads zero,
 * it unpacks two halfwords from the pointer and calls FUN_0206447C; otherwise it returns 0. Both
 * share one resume protocol: a call that ends while unwinding returns at once unless TryResumeAt
 * matches that call site, and a later entry with a pending resume jumps straight to the label
 * after it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Expects R13 as the stack pointer and R14 as the return address. Every path that
            /// reaches the final pop returns 1 in R0.
            /// </summary>
            public static void FUN_02065918(RecompContext ctx)
            {
                Recomp.NoteEntry(33970456u);
                // The return address without its Thumb bit. The final pop compares against it to
                // tell an ordinary return from a jump elsewhere.
                uint r14 = ctx.R14 & ~1u;
                // A pending resume jumps to the matching label before any cycles are charged or
                // events run, so resuming does not repeat the entry work. Each label's number is
                // an address in decimal, for example 33970476 is 0x0206592C.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33970476u)) goto L33970476;
                    if (Recomp.TakePendingResume(33970478u)) goto L33970478;
                    if (Recomp.TakePendingResume(33970482u)) goto L33970482;
                    if (Recomp.TakePendingResume(33970506u)) goto L33970506;
                    if (Recomp.TakePendingResume(33970520u)) goto L33970520;
                }
                // The entry block crosses 0x02065920, so its fetch cost is charged against two
                // regions, starting at 0x02065900 and 0x02065920.
                Scheduler.Cycles += CPUTiming.FetchCycles(33970432u, 4, true) + CPUTiming.FetchCycles(33970464u, 4, true);
                Recomp.NoteBlock(ctx, 33970456u);
                // Scheduled events run before the first instruction once the cycle count reaches
                // NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33970456u);

                // 02065918 push {r3,r14}
                uint sp0 = ctx.R13;
                // Push stores r3 at sp-8 and r14 at sp-4, lowest register at the lowest address.
                // R13 only moves after both stores. The sequential-access saving is subtracted
                // from the charge.
                uint addr0 = (uint)(sp0 - 0x8);
                Memory.Write32(addr0, ctx.R3); Memory.Write32((uint)(addr0 + 0x4), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr0, 2, true);
                ctx.R13 = (uint)(sp0 - 0x8);

                // 0206591a ldr r0,[0x0206595c]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33970524u);
                // The literal-pool value is constant, so it is assigned directly, with only the
                // pool read charged. R1 then takes the word at this address plus 0x38. The lsl
                // turns 0x69 into 0x1A4 (420), so the value tested is the word at R1+0x1A4.
                ctx.R0 = 35242232u;

                // 0206591c ldr r1,[r0, #0x38]
                ctx.R1 = Loads.Word((uint)(ctx.R0 + 0x38));

                // 0206591e mov r0,0x69
                ctx.R0 = 0x69u;

                // 02065920 lsl r0,r0,#0x2
                ctx.R0 = ctx.R0 << 2;

                // 02065922 ldr r0,[r1, r0]
                ctx.R0 = Loads.Word((uint)(ctx.R1 + ctx.R0));

                // 02065924 cmp r0,#0x0
                {
                    // Comparing with zero sets Z when the word is zero. C is always true, since
                    // every unsigned value is at least 0, and V is always false. N is not written
                    // here.
                    uint _lhs = ctx.R0;
                    uint _rhs = 0u;
                    uint _res = (uint)(_lhs - _rhs);
                    ctx.Z = _res == 0;
                    ctx.C = _lhs >= _rhs;
                    ctx.V = (((_lhs ^ _rhs) & (_lhs ^ _res)) >> 31) != 0;
                }

                // 02065926 beq 0x0206592c
                if (ctx.Z)
                {
                // A zero word leads to mov r0,#0, so FUN_02086B54 receives 0.
                Scheduler.Cycles += CPUTiming.JumpCycles(33970476u, true);
                goto L33970476;
                }

                // 02065928 mov r0,#0x1
                Scheduler.Cycles += CPUTiming.FetchCycles(33970464u, 2, true);
                // A nonzero word gives 1, so R0 is 1 exactly when the word at R1+0x1A4 is nonzero.
                // N and Z follow the Thumb mov.
                ctx.R0 = 0x1u;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;

                // 0206592a b 0x0206592e
                {
                // Skips the mov r0,#0 so that the 1 survives into the call.
                Scheduler.Cycles += CPUTiming.JumpCycles(33970478u, true);
                goto L33970478;
                }

                // 0206592c mov r0,#0x0
            L33970476:
                Scheduler.Cycles += CPUTiming.FetchCycles(33970464u, 1, true);
                ctx.R0 = 0x0u;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;

                // 0206592e bl 0x02086b54
            L33970478:
                Scheduler.Cycles += CPUTiming.FetchCycles(33970464u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34106196u, true);
                // 33970483 is 0x02065933: the address after the four-byte bl at 0x0206592E, with
                // bit 0 set to mark Thumb state.
                ctx.R14 = 33970483u;
                // Records the call site, so an unwind that stops here can continue at L33970482.
                Recomp.PushActiveCall(33970482u);
                FUN_02086B54(ctx);
                Recomp.PopActiveCall();
                {
                // While unwinding, the function leaves at once unless the resume target is this
                // call site. Registers and stack stay as the callee left them.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33970482u))
                        return;
                }
            L33970482:

                // 02065932 ldr r0,[0x02065960]
                Scheduler.Cycles += CPUTiming.FetchCycles(33970464u, 7, true) + CPUTiming.FetchCycles(33970496u, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33970528u);
                // The words at this address and at 34768592 are ORed together. The tst at
                // 0x0206593E then checks the result against the mask 304218372.
                ctx.R0 = 34740284u;

                // 02065934 ldr r1,[r0]
                ctx.R1 = Loads.Word(ctx.R0);

                // 02065936 ldr r0,[0x02065964]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33970532u);
                ctx.R0 = 34768592u;

                // 02065938 ldr r0,[r0]
                ctx.R0 = Loads.Word(ctx.R0);

                // 0206593a orr r1,r0
                ctx.R1 = ctx.R1 | ctx.R0;

                // 0206593c ldr r0,[0x02065968]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33970536u);
                ctx.R0 = 304218372u;

                // 0206593e tst r1,r0
                {
                    // tst only updates Z here. Z is true when no masked bit is set in either word.
                    uint _val = ctx.R0 & ctx.R1;
                    ctx.Z = _val == 0;
                }

                // 02065940 beq 0x02065958
                if (ctx.Z)
                {
                // With no masked bit set, the function skips the call and the bit update and
                // returns 1.
                Scheduler.Cycles += CPUTiming.JumpCycles(33970520u, true);
                goto L33970520;
                }

                // 02065942 ldr r0,[0x0206596c]
                Scheduler.Cycles += CPUTiming.FetchCycles(33970496u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33970540u);
                // Arguments for FUN_0205F324: R0 gets this address and R1 gets 8.
                ctx.R0 = 34739496u;

                // 02065944 mov r1,#0x8
                ctx.R1 = 0x8u;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;

                // 02065946 bl FUN_0205f324
                Scheduler.Cycles += CPUTiming.JumpCycles(33944356u, true);
                // 33970507 is 0x0206594B: the bl at 0x02065946 plus four bytes, with the Thumb bit
                // set.
                ctx.R14 = 33970507u;
                Recomp.PushActiveCall(33970506u);
                FUN_0205F324(ctx);
                Recomp.PopActiveCall();
                {
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33970506u))
                        return;
                }
            L33970506:

                // 0206594a cmp r0,#0x0
                Scheduler.Cycles += CPUTiming.FetchCycles(33970496u, 2, true);
                {
                    uint _lhs = ctx.R0;
                    uint _rhs = 0u;
                    uint _res = (uint)(_lhs - _rhs);
                    ctx.Z = _res == 0;
                    ctx.C = _lhs >= _rhs;
                    ctx.V = (((_lhs ^ _rhs) & (_lhs ^ _res)) >> 31) != 0;
                }

                // 0206594c bne 0x02065958
                if (!ctx.Z)
                {
                // A nonzero result from FUN_0205F324 leaves the word at +0x30 untouched.
                Scheduler.Cycles += CPUTiming.JumpCycles(33970520u, true);
                goto L33970520;
                }

                // 0206594e ldr r1,[0x02065970]
                Scheduler.Cycles += CPUTiming.FetchCycles(33970496u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33970544u);
                // Read-modify-write of the word at 35242104+0x30: it sets bit 0 and keeps every
                // other bit. FUN_02065974 reads the same base at offset 0x64.
                ctx.R1 = 35242104u;

                // 02065950 mov r0,#0x1
                ctx.R0 = 0x1u;

                // 02065952 ldr r2,[r1, #0x30]
                ctx.R2 = Loads.Word((uint)(ctx.R1 + 0x30));

                // 02065954 orr r0,r2
                ctx.R0 = ctx.R0 | ctx.R2;

                // 02065956 str r0,[r1, #0x30]
                Memory.Write32(ctx.R1 + 0x30u, ctx.R0);
            L33970520:

                // 02065958 mov r0,#0x1
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33970496u, 2, true);
                // Every path arrives here, so the function always returns 1.
                ctx.R0 = 0x1u;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;

                // 0206595a pop {r3,pc}
                uint sp5 = ctx.R13;
                // Pop reads r3 from sp and the return address from sp+4, mirroring the push. R13
                // moves up by 8 after both reads.
                uint addr5 = (uint)sp5;
                ctx.R3 = Memory.Read32(addr5);
                // pop pc
                uint target6 = Memory.Read32((uint)(addr5 + 0x4));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr5, 2, false);
                ctx.R13 = (uint)(sp5 + 0x8);
                Scheduler.Cycles += CPUTiming.JumpCycles(target6, (target6 & 1) != 0);
                // The usual case: the popped address equals the entry R14, so the function
                // restores the Thumb bit and returns.
                if ((target6 & ~1u) == r14) goto return_target7;
                {
                    uint retpop7 = target6 & ~1u;
                    // A popped address that matches one of this function's own labels continues
                    // execution there.
                    switch (retpop7)
                    {
                        case 33970476: goto L33970476;
                        case 33970478: goto L33970478;
                        case 33970520: goto L33970520;
                        default: break;
                    }

                    // The unsigned subtraction covers 0x0206591A up to 0x02065973, the next
                    // function's start. For example, 33970458 + 90 = 33970548 (0x02065974).
                    // Addresses below the range wrap to huge values and fail the test. An
                    // unmatched target inside the range throws.
                    if ((retpop7 - 33970458u) < 90)
                        throw Recomp.JumpError("FUN_02065918", 33970522u, target6);
                    {
                      uint retll7 = ctx.R14;
                      // Any other target runs through IndirectJump. TailJump then gets the R14
                      // saved before that jump and the entry return address.
                      Recomp.IndirectJump(ctx, target6);
                      Recomp.TailJump(ctx, (uint)retll7, r14);
                    }
                }
            return_target7:;
                // 0xFFFFFFDF clears only bit 5 of CPSR, the Thumb bit. It is then set from bit 0 of
                // the return address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target6 & 0x1u) << 5), 0xFF);
                return;
            }

            /// <summary>
            /// Expects R13 as the stack pointer. The stack slots at sp and sp+4, saved for r2 and
            /// r3, are reused as scratch storage below. So on return r2 and r3 hold those scratch
            /// words, not the caller's values.
            /// </summary>
            public static void FUN_02065974(RecompContext ctx)
            {
                Recomp.NoteEntry(33970548u);
                uint r14 = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33970560u)) goto L33970560;
                    if (Recomp.TakePendingResume(33970580u)) goto L33970580;
                    if (Recomp.TakePendingResume(33970590u)) goto L33970590;
                    if (Recomp.TakePendingResume(33970594u)) goto L33970594;
                    if (Recomp.TakePendingResume(33970614u)) goto L33970614;
                }
                // Charges the fetch cost for the first block before events are checked.
                Scheduler.Cycles += CPUTiming.FetchCycles(33970528u, 6, true);
                Recomp.NoteBlock(ctx, 33970548u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33970548u);

                // 02065974 push {r2 -r4,r14}
                uint sp0 = ctx.R13;
                // Push stores r2, r3, r4 and r14 at sp-16 through sp-4 and lowers R13 by 16.
                uint addr0 = (uint)(sp0 - 0x10);
                Memory.Write32(addr0, ctx.R2); Memory.Write32((uint)(addr0 + 0x4), ctx.R3); Memory.Write32((uint)(addr0 + 0x8), ctx.R4); Memory.Write32((uint)(addr0 + 0xC), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr0, 4, true);
                ctx.R13 = (uint)(sp0 - 0x10);

                // 02065976 ldr r4,[0x020659b8]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33970616u);
                // R4 holds this base address for the whole function. The code copies it into R0
                // again after the indirect call, relying on R4 being preserved across that call.
                ctx.R4 = 35244460u;

                // 02065978 add r0,r4,#0x0
                {
                    // Adding 0 copies R4 into R0 while setting flags. C and V always come out
                    // false.
                    uint _lhs = ctx.R4;
                    uint _rhs = 0u;
                    uint _res = (uint)(_lhs + _rhs);
                    ctx.N = (int)_res < 0;
                    ctx.Z = _res == 0;
                    ctx.C = _res < _lhs;
                    ctx.V = (((_lhs ^ _res) & (_rhs ^ _res)) >> 31) != 0;
                    ctx.R0 = _res;
                }

                // 0206597a ldr r1,[r0]
                ctx.R1 = Loads.Word(ctx.R0);

                // 0206597c ldr r1,[r1, #0x1c]
                ctx.R1 = Loads.Word((uint)(ctx.R1 + 0x1C));

                // 0206597e blx r1
                uint target1 = ctx.R1;
                // 33970561 is 0x02065981: the address after the two-byte blx at 0x0206597E, with
                // the Thumb bit set. Both assignments store the same value.
                ctx.R14 = 33970561u;
                Scheduler.Cycles += CPUTiming.JumpCycles(target1, (target1 & 1) != 0);
                ctx.R14 = 33970561u;
                // The target is the word at offset 0x1C of the table whose address is stored at
                // R4. LookupFunc maps that address to a callable routine.
                Recomp.LookupFunc(target1)(ctx);
                {
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33970560u))
                        return;
                }
            L33970560:

                // 02065980 mov r2,r0
                Scheduler.Cycles += CPUTiming.FetchCycles(33970560u, 10, true);
                // Sets up the call to FUN_020C2EF8. R0 is the R4 base, R1 is the word at
                // 35242104+0x64, R2 is the indirect call's result and R3 points at the sp+4 slot.
                // The word at [sp] is 0x42<<6 = 0x1080 (4224).
                ctx.R2 = ctx.R0;

                // 02065982 mov r0,#0x42
                ctx.R0 = 0x42u;

                // 02065984 lsl r0,r0,#0x6
                ctx.R0 = ctx.R0 << 6;

                // 02065986 str r0,[sp]
                Memory.Write32(ctx.R13, ctx.R0);

                // 02065988 ldr r1,[0x020659bc]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33970620u);
                ctx.R1 = 35242104u;

                // 0206598a add r0,r4,#0x0
                {
                    uint _lhs = ctx.R4;
                    uint _rhs = 0u;
                    uint _res = (uint)(_lhs + _rhs);
                    ctx.N = (int)_res < 0;
                    ctx.Z = _res == 0;
                    ctx.C = _res < _lhs;
                    ctx.V = (((_lhs ^ _res) & (_rhs ^ _res)) >> 31) != 0;
                    ctx.R0 = _res;
                }

                // 0206598c ldr r1,[r1, #0x64]
                ctx.R1 = Loads.Word((uint)(ctx.R1 + 0x64));

                // 0206598e add r3,sp,#0x4
                ctx.R3 = ctx.R13 + 0x4u;

                // 02065990 bl 0x020c2ef8
                Scheduler.Cycles += CPUTiming.JumpCycles(34352888u, true);
                // 33970581 is 0x02065995: the bl at 0x02065990 plus four bytes, with the Thumb bit
                // set.
                ctx.R14 = 33970581u;
                Recomp.PushActiveCall(33970580u);
                FUN_020C2EF8(ctx);
                Recomp.PopActiveCall();
                {
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33970580u))
                        return;
                }
            L33970580:

                // 02065994 cmp r0,#0x0
                Scheduler.Cycles += CPUTiming.FetchCycles(33970560u, 2, true);
                {
                    uint _lhs = ctx.R0;
                    uint _rhs = 0u;
                    uint _res = (uint)(_lhs - _rhs);
                    ctx.Z = _res == 0;
                    ctx.C = _lhs >= _rhs;
                    ctx.V = (((_lhs ^ _rhs) & (_lhs ^ _res)) >> 31) != 0;
                }

                // 02065996 beq 0x0206599e
                if (ctx.Z)
                {
                // A zero result goes straight to the return-0 path.
                Scheduler.Cycles += CPUTiming.JumpCycles(33970590u, true);
                goto L33970590;
                }

                // 02065998 ldr r1,[sp, #0x4]
                Scheduler.Cycles += CPUTiming.FetchCycles(33970560u, 3, true);
                // Reads the sp+4 slot whose address was passed to FUN_020C2EF8 in R3.
                ctx.R1 = Loads.Word((uint)(ctx.R13 + 0x4));

                // 0206599a cmp r1,#0x0
                {
                    uint _lhs = ctx.R1;
                    uint _rhs = 0u;
                    uint _res = (uint)(_lhs - _rhs);
                    ctx.Z = _res == 0;
                    ctx.C = _lhs >= _rhs;
                    ctx.V = (((_lhs ^ _rhs) & (_lhs ^ _res)) >> 31) != 0;
                }

                // 0206599c beq 0x020659a2
                if (ctx.Z)
                {
                // A zero slot leads to the FUN_0206447C path at 0x020659A2. A nonzero slot falls
                // through and returns 0.
                Scheduler.Cycles += CPUTiming.JumpCycles(33970594u, true);
                goto L33970594;
                }
            L33970590:

                // 0206599e mov r0,#0x0
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33970560u, 1, true) + CPUTiming.FetchCycles(33970592u, 1, true);
                // Shared failure exit: R0 = 0, either because FUN_020C2EF8 returned 0 or because
                // the sp+4 slot was nonzero.
                ctx.R0 = 0x0u;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;

                // 020659a0 pop {r2 -r4,pc}
                uint sp10 = ctx.R13;
                uint addr10 = (uint)sp10;
                // R2 and R3 are reloaded from the scratch slots, so they hold 0x1080 and the sp+4
                // word rather than the values that were pushed.
                ctx.R2 = Memory.Read32(addr10); ctx.R3 = Memory.Read32((uint)(addr10 + 0x4)); ctx.R4 = Memory.Read32((uint)(addr10 + 0x8));
                // pop pc
                uint target12 = Memory.Read32((uint)(addr10 + 0xC));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr10, 4, false);
                ctx.R13 = (uint)(sp10 + 0x10);
                Scheduler.Cycles += CPUTiming.JumpCycles(target12, (target12 & 1) != 0);
                if ((target12 & ~1u) == r14) goto return_target15;
                {
                    uint retpop15 = target12 & ~1u;
                    switch (retpop15)
                    {
                        case 33970560: goto L33970560;
                        case 33970590: goto L33970590;
                        case 33970594: goto L33970594;
                        default: break;
                    }

                    // Covers 0x02065976 up to 0x020659BF: 33970550 + 74 = 33970624 (0x020659C0).
                    // An unmatched target in that range throws.
                    if ((retpop15 - 33970550u) < 74)
                        throw Recomp.JumpError("FUN_02065974", 33970592u, target12);
                    {
                      uint retll15 = ctx.R14;
                      Recomp.IndirectJump(ctx, target12);
                      Recomp.TailJump(ctx, (uint)retll15, r14);
                    }
                }
            return_target15:;
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target12 & 0x1u) << 5), 0xFF);
                return;
            L33970594:

                // 020659a2 ldrh r2,[r0, #0x22]
                Scheduler.Cycles += CPUTiming.FetchCycles(33970592u, 10, true);
                // R0 still holds FUN_020C2EF8's nonzero result and is used as an address. The
                // halfword at +0x22 is split into its high byte (R1) and low byte (R2); for
                // example, 0x1234 gives R1 = 0x12 and R2 = 0x34. R0 takes the halfword at +0x20,
                // R3 is 2, and the slot at [sp] is cleared to 0.
                ctx.R2 = Loads.Halfword((uint)(ctx.R0 + 0x22));

                // 020659a4 mov r1,#0x0
                ctx.R1 = 0x0u;

                // 020659a6 mov r3,#0x2
                ctx.R3 = 0x2u;

                // 020659a8 str r1,[sp]
                Memory.Write32(ctx.R13, ctx.R1);

                // 020659aa ldrh r0,[r0, #0x20]
                ctx.R0 = Loads.Halfword((uint)(ctx.R0 + 0x20));

                // 020659ac asr r1,r2,#0x8
                ctx.R1 = (uint)((int)ctx.R2 >> 8);

                // 020659ae lsl r2,r2,#0x18
                ctx.R2 = ctx.R2 << 24;

                // 020659b0 lsr r2,r2,#0x18
                {
                    // Shifting left by 24 and then right by 24 keeps only the low byte. C takes
                    // bit 23 of the shifted value, the last bit shifted out.
                    uint _val = ctx.R2 >> 24;
                    ctx.N = (int)_val < 0;
                    ctx.Z = _val == 0;
                    ctx.C = (ctx.R2 & 0x800000u) != 0;
                    ctx.R2 = _val;
                }

                // 020659b2 bl 0x0206447c
                Scheduler.Cycles += CPUTiming.JumpCycles(33965180u, true);
                // 33970615 is 0x020659B7: the bl at 0x020659B2 plus four bytes, with the Thumb bit
                // set.
                ctx.R14 = 33970615u;
                Recomp.PushActiveCall(33970614u);
                FUN_0206447C(ctx);
                Recomp.PopActiveCall();
                {
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33970614u))
                        return;
                }
            L33970614:

                // 020659b6 pop {r2 -r4,pc}
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33970592u, 1, true);
                // No instruction writes R0 before this pop, so the function returns whatever
                // FUN_0206447C left in R0.
                uint sp20 = ctx.R13;
                uint addr20 = (uint)sp20;
                ctx.R2 = Memory.Read32(addr20); ctx.R3 = Memory.Read32((uint)(addr20 + 0x4)); ctx.R4 = Memory.Read32((uint)(addr20 + 0x8));
                // pop pc
                uint target23 = Memory.Read32((uint)(addr20 + 0xC));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr20, 4, false);
                ctx.R13 = (uint)(sp20 + 0x10);
                Scheduler.Cycles += CPUTiming.JumpCycles(target23, (target23 & 1) != 0);
                // Same return handling as the earlier exit. Only the site reported in JumpError
                // differs.
                if ((target23 & ~1u) == r14) goto return_target24;
                {
                    uint retpop24 = target23 & ~1u;
                    switch (retpop24)
                    {
                        case 33970560: goto L33970560;
                        case 33970590: goto L33970590;
                        case 33970594: goto L33970594;
                        default: break;
                    }

                    if ((retpop24 - 33970550u) < 74)
                        throw Recomp.JumpError("FUN_02065974", 33970614u, target23);
                    {
                      uint retll24 = ctx.R14;
                      Recomp.IndirectJump(ctx, target23);
                      Recomp.TailJump(ctx, (uint)retll24, r14);
                    }
                }
            return_target24:;
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target23 & 0x1u) << 5), 0xFF);
                return;
            }
        }
    }
}
