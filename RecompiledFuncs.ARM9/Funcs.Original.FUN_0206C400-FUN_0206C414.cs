using LibRecomp;
using LibRecomp.ARM9;
using System;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // Function: FUN_0206C400 (ram:0206c400)
            public static void FUN_0206C400(RecompContext ctx)
            {
                // Two ARM9 Thumb routines run one instruction at a time against a shared
                // RecompContext register file, the emulated Memory and the global Scheduler cycle
                // counter. Each routine records its entry and keeps its return address. When a
                // resume is pending it can jump straight to a call-return label; otherwise it
                // charges fetch cycles, services any due events, and then runs its body. Every
                // call sets R14 and checks for unwinding afterwards, and the final pop of PC
                // either returns normally or redirects control. FUN_0206C400 passes its R0
                // argument to two routines and returns it unchanged, while FUN_0206C414 updates
                // two global words around two table calls and returns 1.
                Recomp.NoteEntry(0x206C400);
                // Link save (function exit: FUN_0206C400)
                var rp_0206C400 = ctx.R14 & 0xFFFFFFFE;
                // A pending resume targets one of the two addresses just after a call. Taking it
                // skips the push and the entry cycle charge and continues at that label. If
                // neither address matches, execution starts from the top as usual.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x206C408))
                    {
                        goto L_0206C408;
                    }
                    if (Recomp.TakePendingResume(0x206C40E))
                    {
                        goto L_0206C40E;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C400, 4, true);
                Recomp.NoteBlock(ctx, 0x206C400);
                // Events run only once the accumulated cycle count reaches the scheduler's next
                // deadline, so the charge on the line above must come first.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x206C400);
                }
                // 0206c400: push { r4, r14 }
                {
                    var _old = ctx.R13;
                    var _ea = _old - 0x8;
                    Memory.Write32(_ea, ctx.R4);
                    Memory.Write32(_ea + 4, ctx.R14);
                    // Subtracts the saving for two sequential stores rather than adding a cost.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 2, true);
                    // SP is lowered only after both stores, so R4 sits at the new SP and the
                    // return address at SP+4.
                    ctx.R13 = _old - 0x8;
                }
                // 0206c402: adds r4, r0, #0x0
                {
                    var _lhs = ctx.R0;
                    var _rhs = 0x0U;
                    var _res = _lhs + _rhs;
                    // Adding #0 copies R0 into R4 and sets the flags. C comes out false because
                    // _res equals _lhs, and V is false because _rhs is 0. N and Z follow the
                    // value: for example, 0x80000000 gives N=true and Z=false.
                    ctx.N = (int)_res < 0;
                    ctx.Z = _res == 0;
                    ctx.C = _res < _lhs;
                    ctx.V = (int)((_lhs ^ _res) & (_rhs ^ _res)) < 0;
                    // R4 carries the caller's R0 across both calls, since the called routines may
                    // change R0.
                    ctx.R4 = _res;
                }
                // 0206c404: bl 0x020250AC
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20250AC, true);
                // The return address is the next instruction, 0x206C408, with bit 0 set to mark
                // Thumb state. PushActiveCall records the same address without that bit.
                ctx.R14 = 0x206C409;
                Recomp.PushActiveCall(0x206C408);
                Funcs.FUN_020250AC(ctx);
                Recomp.PopActiveCall();
                // While unwinding, this frame continues only if TryResumeAt accepts 0x206C408.
                // Otherwise it returns at once and runs none of the remaining instructions.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C408)) { return; }
                L_0206C408:
                // 0206c408: adds r0, r4, #0x0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C400, 3, true);
                {
                    var _lhs = ctx.R4;
                    var _rhs = 0x0U;
                    var _res = _lhs + _rhs;
                    ctx.N = (int)_res < 0;
                    ctx.Z = _res == 0;
                    ctx.C = _res < _lhs;
                    ctx.V = (int)((_lhs ^ _res) & (_rhs ^ _res)) < 0;
                    // The saved argument is passed again as the argument to FUN_0205799C.
                    ctx.R0 = _res;
                }
                // 0206c40a: bl 0x0205799C
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205799C, true);
                ctx.R14 = 0x206C40F;
                Recomp.PushActiveCall(0x206C40E);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C40E)) { return; }
                L_0206C40E:
                // 0206c40e: adds r0, r4, #0x0
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206C400, 2, true);
                {
                    var _lhs = ctx.R4;
                    var _rhs = 0x0U;
                    var _res = _lhs + _rhs;
                    ctx.N = (int)_res < 0;
                    ctx.Z = _res == 0;
                    ctx.C = _res < _lhs;
                    ctx.V = (int)((_lhs ^ _res) & (_rhs ^ _res)) < 0;
                    // The saved argument is restored into R0 as this routine's return value.
                    ctx.R0 = _res;
                }
                // 0206c410: pop { r4, r15 }
                uint _val;
                {
                    var _ea = ctx.R13;
                    // R4 gets back the caller's value from the slot written by the push.
                    ctx.R4 = Memory.Read32(_ea);
                    _val = Memory.Read32(_ea + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 2, false);
                    ctx.R13 = _ea + 0x8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_val, (_val & 1) != 0);
                    // Only the address bits are compared, so a popped value of 0x206C...|1 still
                    // matches a saved link that has bit 0 cleared.
                    if ((_val & 0xFFFFFFFE) != rp_0206C400)
                    {
                        // Unsigned subtraction makes addresses below 0x206C402 wrap to large
                        // values, so only 0x206C402 through 0x206C411 count as jumps into this
                        // body. For example, 0x206C408 gives 6, which is at most 0xF, so it
                        // throws; 0x2000000 wraps around and is not trapped.
                        if ((_val & 0xFFFFFFFE) - 0x206c402 <= 0xF)
                        {
                            throw Recomp.JumpError(nameof(FUN_0206C400), 0x206C410, _val);
                        }
                        var _link = ctx.R14;
                        // A popped PC outside this body is dispatched through IndirectJump.
                        // TailJump then uses the link value from before that jump together with
                        // this routine's saved return address.
                        Recomp.IndirectJump(ctx, _val);
                        Recomp.TailJump(ctx, _link, rp_0206C400);
                    }
                }
                // Sets the CPSR Thumb bit (bit 5, 0x20) from the low bit of the return address, so
                // the instruction set state on return follows that link value.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((_val & 1U) << 5), 0xFF);
            }

            // Function: FUN_0206C414 (ram:0206c414)
            public static void FUN_0206C414(RecompContext ctx)
            {
                // Shared scratch for the three "movs r1, #0" blocks and the final pop of PC.
                uint _val;
                Recomp.NoteEntry(0x206C414);
                // Link save (function exit: FUN_0206C414)
                var rp_0206C414 = ctx.R14 & 0xFFFFFFFE;
                // There are seven resume points, one after each direct or indirect call and two at
                // the branch-join labels. Each one continues mid-body without repeating the push.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x206C420))
                    {
                        goto L_0206C420;
                    }
                    if (Recomp.TakePendingResume(0x206C426))
                    {
                        goto L_0206C426;
                    }
                    if (Recomp.TakePendingResume(0x206C430))
                    {
                        goto L_0206C430;
                    }
                    if (Recomp.TakePendingResume(0x206C43A))
                    {
                        goto L_0206C43A;
                    }
                    if (Recomp.TakePendingResume(0x206C450))
                    {
                        goto L_0206C450;
                    }
                    if (Recomp.TakePendingResume(0x206C45A))
                    {
                        goto L_0206C45A;
                    }
                    if (Recomp.TakePendingResume(0x206C46C))
                    {
                        goto L_0206C46C;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C400, 6, true);
                Recomp.NoteBlock(ctx, 0x206C414);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x206C414);
                }
                // 0206c414: push { r3, r4, r5, r14 }
                {
                    var _old = ctx.R13;
                    var _ea = _old - 0x10;
                    Memory.Write32(_ea, ctx.R3);
                    Memory.Write32(_ea + 4, ctx.R4);
                    Memory.Write32(_ea + 8, ctx.R5);
                    Memory.Write32(_ea + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 4, true);
                    ctx.R13 = _old - 0x10;
                }
                // 0206c416: ldr r5, [pc + #0x58] // 0x206c470
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206C470);
                // The literal-pool word is not read from Memory; its value is written in directly.
                // Only the read cost at 0x206C470 is charged.
                ctx.R5 = 0x219E1EC;
                // 0206c418: adds r4, r0, #0x0
                {
                    var _lhs = ctx.R0;
                    var _rhs = 0x0U;
                    var _res = _lhs + _rhs;
                    ctx.N = (int)_res < 0;
                    ctx.Z = _res == 0;
                    ctx.C = _res < _lhs;
                    ctx.V = (int)((_lhs ^ _res) & (_rhs ^ _res)) < 0;
                    // R4 keeps the incoming R0 as a base pointer for the loads at offsets 0x18 and
                    // 0x1C later on.
                    ctx.R4 = _res;
                }
                // 0206c41a: ldr r0, [r5, #0x20]
                ctx.R0 = Loads.Word((ctx.R5 + 0x20));
                // 0206c41c: bl 0x0206C480
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206C480, true);
                ctx.R14 = 0x206C421;
                Recomp.PushActiveCall(0x206C420);
                Funcs.FUN_0206C480(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C420)) { return; }
                L_0206C420:
                // 0206c420: ldr r0, [r5, #0x24]
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C420, 3, true);
                ctx.R0 = Loads.Word((ctx.R5 + 0x24));
                // 0206c422: bl 0x0206C480
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206C480, true);
                ctx.R14 = 0x206C427;
                Recomp.PushActiveCall(0x206C426);
                Funcs.FUN_0206C480(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C426)) { return; }
                L_0206C426:
                // 0206c426: ldr r0, [r5, #0x8]
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C420, 4, true);
                // R1 is set to 1 by default and cleared only when the word at R5+0x8 is not
                // greater than zero.
                ctx.R0 = Loads.Word((ctx.R5 + 0x8));
                // 0206c428: movs r1, #0x1
                ctx.R1 = 0x1;
                // 0206c42a: cmp r0, #0x0
                {
                    var _lhs = ctx.R0;
                    var _rhs = 0x0U;
                    var _diff = _lhs - _rhs;
                    ctx.N = (int)_diff < 0;
                    ctx.Z = _diff == 0;
                    ctx.C = _lhs >= _rhs;
                    ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _diff)) < 0;
                }
                // 0206c42c: bgt 0x206C430
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206C430, true);
                    goto L_0206C430;
                }
                // The fall-through path pays for one fetch; the taken branch pays the jump cost
                // instead.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C420, 1, true);
                // 0206c42e: movs r1, #0x0
                {
                    _val = 0x0U;
                    ctx.N = (int)_val < 0;
                    ctx.Z = _val == 0;
                    ctx.R1 = _val;
                }
                L_0206C430:
                // 0206c430: ldr r0, [r4, #0x18]
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C420, 5, true);
                ctx.R0 = Loads.Word((ctx.R4 + 0x18));
                // 0206c432: ldr r2, [pc + #0x40] // 0x206c474
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206C474);
                ctx.R2 = 0x20E4D5C;
                // 0206c434: ldr r3, [r0]
                ctx.R3 = Loads.Word(ctx.R0);
                // 0206c436: ldr r3, [r3, #0x1c]
                ctx.R3 = Loads.Word((ctx.R3 + 0x1C));
                // 0206c438: blx r3
                {
                    // The target's low bit selects Thumb or ARM timing. LookupFunc then maps the
                    // address to the routine that is invoked with the same context, with R0, R1
                    // and R2 as arguments.
                    var _target = ctx.R3;
                    ctx.R14 = 0x206C43B;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                    ctx.R14 = 0x206C43B;
                    Recomp.LookupFunc(_target).Invoke(ctx);
                }
                // As with the direct calls, an unwind that is not resuming at 0x206C43A leaves
                // this routine here.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C43A)) { return; }
                L_0206C43A:
                // 0206c43a: ldr r1, [pc + #0x34] // 0x206c470
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C420, 3, true) + CPUTiming.FetchCycles(0x206C440, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206C470);
                ctx.R1 = 0x219E1EC;
                ctx.R0 = 2;
                ctx.R2 = Loads.Word((ctx.R1 + 0x8));
                // ANDing with 2 keeps only bit 1 of the word at 0x219E1EC+0x8 and clears every
                // other bit. For example, 0x0000000F becomes 0x00000002, and 0x5 becomes 0.
                ctx.R0 = ctx.R0 & ctx.R2;
                Memory.Write32((ctx.R1 + 0x8), ctx.R0);
                // 0206c444: ldr r0, [pc + #0x30] // 0x206c478
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206C478);
                ctx.R0 = 0x2100800;
                ctx.R1 = 0x1;
                // R1 defaults to 1 again and is cleared below unless the word at 0x2100800+0x10 is
                // signed-greater than zero, using the same test as the first flag.
                ctx.R0 = Loads.Word((ctx.R0 + 0x10));
                // 0206c44a: cmp r0, #0x0
                {
                    var _lhs = ctx.R0;
                    var _rhs = 0x0U;
                    var _diff = _lhs - _rhs;
                    ctx.N = (int)_diff < 0;
                    ctx.Z = _diff == 0;
                    ctx.C = _lhs >= _rhs;
                    ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _diff)) < 0;
                }
                // 0206c44c: bgt 0x206C450
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206C450, true);
                    goto L_0206C450;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C440, 1, true);
                // 0206c44e: movs r1, #0x0
                {
                    _val = 0x0U;
                    ctx.N = (int)_val < 0;
                    ctx.Z = _val == 0;
                    ctx.R1 = _val;
                }
                L_0206C450:
                // 0206c450: ldr r0, [r4, #0x1c]
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C440, 5, true);
                // The second table call follows the same pattern as the first, but uses the object
                // pointer at R4+0x1C.
                ctx.R0 = Loads.Word((ctx.R4 + 0x1C));
                // 0206c452: ldr r2, [pc + #0x20] // 0x206c474
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206C474);
                ctx.R2 = 0x20E4D5C;
                // 0206c454: ldr r3, [r0]
                ctx.R3 = Loads.Word(ctx.R0);
                // 0206c456: ldr r3, [r3, #0x1c]
                ctx.R3 = Loads.Word((ctx.R3 + 0x1C));
                // 0206c458: blx r3
                {
                    var _target = ctx.R3;
                    ctx.R14 = 0x206C45B;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                    ctx.R14 = 0x206C45B;
                    Recomp.LookupFunc(_target).Invoke(ctx);
                }
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C45A)) { return; }
                L_0206C45A:
                // 0206c45a: ldr r1, [pc + #0x1c] // 0x206c478
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206C440, 3, true) + CPUTiming.FetchCycles(0x206C460, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206C478);
                ctx.R1 = 0x2100800;
                ctx.R0 = 2;
                ctx.R2 = Loads.Word((ctx.R1 + 0x10));
                ctx.R0 = ctx.R0 & ctx.R2;
                // Like the earlier update, this keeps only bit 1 of the word at 0x2100800+0x10.
                Memory.Write32((ctx.R1 + 0x10), ctx.R0);
                // 0206c464: ldr r0, [pc + #0x14] // 0x206c47c
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206C47C);
                ctx.R0 = 0x219E228;
                // 0206c466: movs r1, #0x0
                {
                    _val = 0x0U;
                    ctx.N = (int)_val < 0;
                    ctx.Z = _val == 0;
                    ctx.R1 = _val;
                }
                // 0206c468: bl 0x020339F4
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20339F4, true);
                ctx.R14 = 0x206C46D;
                Recomp.PushActiveCall(0x206C46C);
                // FUN_020339F4 is called with R0=0x219E228 and R1=0.
                Funcs.FUN_020339F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206C46C)) { return; }
                L_0206C46C:
                // 0206c46c: movs r0, #0x1
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206C460, 2, true);
                // Moving the constant 1 leaves N and Z false, so those flags are set directly.
                ctx.N = false;
                ctx.Z = false;
                ctx.R0 = 0x1;
                // 0206c46e: pop { r3, r4, r5, r15 }
                {
                    var _ea = ctx.R13;
                    ctx.R3 = Memory.Read32(_ea);
                    ctx.R4 = Memory.Read32(_ea + 4);
                    ctx.R5 = Memory.Read32(_ea + 8);
                    _val = Memory.Read32(_ea + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 4, false);
                    ctx.R13 = _ea + 0x10;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_val, (_val & 1) != 0);
                    if ((_val & 0xFFFFFFFE) != rp_0206C414)
                    {
                        // A popped PC that lands on one of these four labels continues inside this
                        // body instead of returning. This check runs before the range check below,
                        // which would otherwise throw for them.
                        switch (_val & 0xFFFFFFFE)
                        {
                            case 0x206C430:
                                goto L_0206C430;
                            case 0x206C43A:
                                goto L_0206C43A;
                            case 0x206C450:
                                goto L_0206C450;
                            case 0x206C45A:
                                goto L_0206C45A;
                        }
                        // The trapped range is 0x206C416 through 0x206C47F. As before, lower
                        // addresses wrap around and escape the check.
                        if ((_val & 0xFFFFFFFE) - 0x206c416 <= 0x69)
                        {
                            throw Recomp.JumpError(nameof(FUN_0206C414), 0x206C46E, _val);
                        }
                        var _link = ctx.R14;
                        Recomp.IndirectJump(ctx, _val);
                        Recomp.TailJump(ctx, _link, rp_0206C414);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((_val & 1U) << 5), 0xFF);
            }
        }
    }
}
