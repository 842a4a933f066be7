using LibRecomp;
using LibRecomp.ARM9;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
public static partial class Funcs
{
    public static partial class Original {
    /// <summary>
    /// Takes all its inputs from ctx: R0 on entry is the value kept in R5 and stored at sp+40 and
    /// sp+48, R13 is the guest stack pointer and R14 is the return link, whose bit 0 picks Thumb
    /// state on return. On the normal path R0 holds 1 when the method returns.
    /// </summary>
    public static void FUN_02047548(RecompContext ctx) {
        Recomp.NoteEntry(0x02047548u);
        // Bit 0 of the link value only marks Thumb state, so it is cleared here; the epilogue
        // compares the popped return address with this value to tell an ordinary return from one
        // whose saved address was changed.
        uint resumeAddress = ctx.R14 & ~1u;
        // When a suspended run of this frame is being resumed, each test below asks whether the
        // pending target is one particular address in the body and jumps to its label on the first
        // match. These jumps skip the prologue, so no registers are pushed again and R13 keeps
        // whatever value ctx already holds. If no address matches, execution falls through to the
        // normal start.
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x02047552u)) goto L_02047552;
            if (Recomp.TakePendingResume(0x02047562u)) goto L_02047562;
            if (Recomp.TakePendingResume(0x02047568u)) goto L_02047568;
            if (Recomp.TakePendingResume(0x0204756Eu)) goto L_0204756E;
            if (Recomp.TakePendingResume(0x0204757Cu)) goto L_0204757C;
            if (Recomp.TakePendingResume(0x02047584u)) goto L_02047584;
            if (Recomp.TakePendingResume(0x020475A0u)) goto L_020475A0;
            if (Recomp.TakePendingResume(0x020475A4u)) goto L_020475A4;
            if (Recomp.TakePendingResume(0x020475AAu)) goto L_020475AA;
            if (Recomp.TakePendingResume(0x020475AEu)) goto L_020475AE;
            if (Recomp.TakePendingResume(0x020475B0u)) goto L_020475B0;
            if (Recomp.TakePendingResume(0x020475C0u)) goto L_020475C0;
            if (Recomp.TakePendingResume(0x020475C8u)) goto L_020475C8;
            if (Recomp.TakePendingResume(0x020475ECu)) goto L_020475EC;
            if (Recomp.TakePendingResume(0x020475F2u)) goto L_020475F2;
            if (Recomp.TakePendingResume(0x020475F6u)) goto L_020475F6;
            if (Recomp.TakePendingResume(0x020475FAu)) goto L_020475FA;
            if (Recomp.TakePendingResume(0x020475FEu)) goto L_020475FE;
            if (Recomp.TakePendingResume(0x02047602u)) goto L_02047602;
            if (Recomp.TakePendingResume(0x0204760Cu)) goto L_0204760C;
            if (Recomp.TakePendingResume(0x02047612u)) goto L_02047612;
            if (Recomp.TakePendingResume(0x02047618u)) goto L_02047618;
            if (Recomp.TakePendingResume(0x0204762Cu)) goto L_0204762C;
            if (Recomp.TakePendingResume(0x02047634u)) goto L_02047634;
            if (Recomp.TakePendingResume(0x0204763Eu)) goto L_0204763E;
            if (Recomp.TakePendingResume(0x0204764Eu)) goto L_0204764E;
            if (Recomp.TakePendingResume(0x02047658u)) goto L_02047658;
            if (Recomp.TakePendingResume(0x0204765Au)) goto L_0204765A;
            if (Recomp.TakePendingResume(0x0204766Au)) goto L_0204766A;
            if (Recomp.TakePendingResume(0x0204767Au)) goto L_0204767A;
            if (Recomp.TakePendingResume(0x0204767Cu)) goto L_0204767C;
            if (Recomp.TakePendingResume(0x02047686u)) goto L_02047686;
            if (Recomp.TakePendingResume(0x02047694u)) goto L_02047694;
            if (Recomp.TakePendingResume(0x0204769Eu)) goto L_0204769E;
            if (Recomp.TakePendingResume(0x020476A4u)) goto L_020476A4;
            if (Recomp.TakePendingResume(0x020476A8u)) goto L_020476A8;
            if (Recomp.TakePendingResume(0x020476ACu)) goto L_020476AC;
            if (Recomp.TakePendingResume(0x020476AEu)) goto L_020476AE;
            if (Recomp.TakePendingResume(0x020476CEu)) goto L_020476CE;
            if (Recomp.TakePendingResume(0x020476DEu)) goto L_020476DE;
            if (Recomp.TakePendingResume(0x020476E6u)) goto L_020476E6;
            if (Recomp.TakePendingResume(0x020476EAu)) goto L_020476EA;
            if (Recomp.TakePendingResume(0x020476F4u)) goto L_020476F4;
            if (Recomp.TakePendingResume(0x020476FAu)) goto L_020476FA;
            if (Recomp.TakePendingResume(0x020476FEu)) goto L_020476FE;
            if (Recomp.TakePendingResume(0x02047708u)) goto L_02047708;
            if (Recomp.TakePendingResume(0x0204770Cu)) goto L_0204770C;
            if (Recomp.TakePendingResume(0x02047712u)) goto L_02047712;
            if (Recomp.TakePendingResume(0x02047718u)) goto L_02047718;
            if (Recomp.TakePendingResume(0x02047722u)) goto L_02047722;
            if (Recomp.TakePendingResume(0x02047726u)) goto L_02047726;
            if (Recomp.TakePendingResume(0x0204772Cu)) goto L_0204772C;
            if (Recomp.TakePendingResume(0x0204773Eu)) goto L_0204773E;
            if (Recomp.TakePendingResume(0x02047744u)) goto L_02047744;
            if (Recomp.TakePendingResume(0x0204774Cu)) goto L_0204774C;
            if (Recomp.TakePendingResume(0x02047764u)) goto L_02047764;
            if (Recomp.TakePendingResume(0x0204776Cu)) goto L_0204776C;
            if (Recomp.TakePendingResume(0x0204777Cu)) goto L_0204777C;
            if (Recomp.TakePendingResume(0x02047788u)) goto L_02047788;
            if (Recomp.TakePendingResume(0x02047792u)) goto L_02047792;
            if (Recomp.TakePendingResume(0x02047796u)) goto L_02047796;
            if (Recomp.TakePendingResume(0x0204779Eu)) goto L_0204779E;
            if (Recomp.TakePendingResume(0x020477A8u)) goto L_020477A8;
            if (Recomp.TakePendingResume(0x020477B0u)) goto L_020477B0;
            if (Recomp.TakePendingResume(0x020477BAu)) goto L_020477BA;
            if (Recomp.TakePendingResume(0x020477BEu)) goto L_020477BE;
            if (Recomp.TakePendingResume(0x020477C6u)) goto L_020477C6;
            if (Recomp.TakePendingResume(0x020477CCu)) goto L_020477CC;
            if (Recomp.TakePendingResume(0x020477D0u)) goto L_020477D0;
            if (Recomp.TakePendingResume(0x020477D2u)) goto L_020477D2;
            if (Recomp.TakePendingResume(0x020477D6u)) goto L_020477D6;
            if (Recomp.TakePendingResume(0x020477E2u)) goto L_020477E2;
            if (Recomp.TakePendingResume(0x020477E4u)) goto L_020477E4;
            if (Recomp.TakePendingResume(0x02047802u)) goto L_02047802;
            if (Recomp.TakePendingResume(0x0204780Cu)) goto L_0204780C;
            if (Recomp.TakePendingResume(0x0204780Eu)) goto L_0204780E;
            if (Recomp.TakePendingResume(0x02047814u)) goto L_02047814;
            if (Recomp.TakePendingResume(0x02047816u)) goto L_02047816;
            if (Recomp.TakePendingResume(0x02047822u)) goto L_02047822;
            if (Recomp.TakePendingResume(0x02047828u)) goto L_02047828;
            if (Recomp.TakePendingResume(0x0204782Eu)) goto L_0204782E;
            if (Recomp.TakePendingResume(0x02047834u)) goto L_02047834;
            if (Recomp.TakePendingResume(0x02047840u)) goto L_02047840;
            if (Recomp.TakePendingResume(0x0204784Au)) goto L_0204784A;
            if (Recomp.TakePendingResume(0x02047854u)) goto L_02047854;
            if (Recomp.TakePendingResume(0x0204785Au)) goto L_0204785A;
        }
        // Charges fetch time for the first five instructions. Fetch charges throughout are split
        // at 0x20-byte boundaries: each FetchCycles call names the aligned block its instructions
        // lie in, so a run that crosses a boundary, such as L_02047552 with seven instructions in
        // 0x02047540 and one in 0x02047560, is charged as two calls.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047540u, 5, true);
        // Marks the start of a block and, once the cycle count has reached the next scheduled
        // event, lets pending events run before any guest state changes. The same check is
        // repeated at the later branch-target blocks L_020475AA, L_020475B0 and L_02047612, so the
        // loops still reach events.
        Recomp.NoteBlock(ctx, 0x02047548u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            Recomp.HandleEvents(ctx, 0x02047548u);
        }
        // Pushes R3–R7 and the link value as six words below the stack pointer: R3 goes to the
        // lowest address and the link value to spAfter+20, the layout the epilogue reads back in
        // the same order.
        uint spBefore = ctx.R13;
        uint spAfter = spBefore - 24u;
        Memory.Write32(spAfter, ctx.R3);
        Memory.Write32(spAfter + 4u, ctx.R4);
        Memory.Write32(spAfter + 8u, ctx.R5);
        Memory.Write32(spAfter + 12u, ctx.R6);
        Memory.Write32(spAfter + 16u, ctx.R7);
        Memory.Write32(spAfter + 20u, ctx.R14);
        // Six sequential stores cost less than six separate accesses, so a saving computed from
        // the base address is taken off the cycle count after the writes.
        Scheduler.Cycles -= CPUTiming.SequentialSaving(spAfter, 6, true);
        // Two separate decrements, 24 bytes for the saved registers and then 88 bytes of locals,
        // so locals span sp+0 to sp+87 and the saved R3 sits at sp+88.
        ctx.R13 = spBefore - 24u;
        ctx.R13 = ctx.R13 - 88u;
        // An add of zero that copies R0 into R5 and sets flags: N and Z follow the value, while C
        // and V always come out false because adding zero can neither carry nor overflow. Many
        // later copies use the same form; R5 here keeps the incoming argument.
        uint lhs1 = ctx.R0;
        uint rhs1 = 0u;
        uint res1 = lhs1 + rhs1;
        ctx.N = (int)res1 < 0;
        ctx.Z = res1 == 0u;
        ctx.C = res1 < lhs1;
        ctx.V = (int)((lhs1 ^ res1) & (rhs1 ^ res1)) < 0;
        ctx.R5 = res1;
        // Each call follows one pattern: charge the branch, set R14 to the return address with bit
        // 0 set for Thumb, record the return address on the active-call stack, run the callee and
        // pop it. If the callee left the runtime unwinding and the unwind does not resume at this
        // return address, the method returns at once without its epilogue, so R13 is not restored;
        // otherwise execution goes on at the label that follows.
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, true);
        ctx.R14 = 0x02047553u;
        Recomp.PushActiveCall(0x02047552u);
        Funcs.FUN_020A532C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047552u)) {
            return;
        }
    L_02047552:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047540u, 7, true) + CPUTiming.FetchCycles(0x02047560u, 1, true);
        // The result of FUN_020A532C is stored at sp+44 and sp+36 and the incoming argument at
        // sp+48 and sp+40, building a four-word block at sp+36 of result, argument, result,
        // argument. R4 then points at its start for the call at L_0204757C, and sp+40 is read back
        // near the end as the first argument to FUN_020A5B2C.
        Memory.Write32(ctx.R13 + 44u, ctx.R0);
        Memory.Write32(ctx.R13 + 36u, ctx.R0);
        // FUN_0205C7B4 is called here with 1 and FUN_0205C264 twice with 1 below; the shared exit
        // tail at L_02047822 calls the same two functions with 0.
        ctx.R0 = 1u;
        ctx.N = (int)ctx.R0 < 0;
        ctx.Z = ctx.R0 == 0u;
        Memory.Write32(ctx.R13 + 48u, ctx.R5);
        ctx.R4 = ctx.R13 + 36u;
        Memory.Write32(ctx.R13 + 40u, ctx.R5);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C7B4u, true);
        ctx.R14 = 0x02047563u;
        Recomp.PushActiveCall(0x02047562u);
        Funcs.FUN_0205C7B4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047562u)) {
            return;
        }
    L_02047562:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047560u, 3, true);
        // R0 is set to 1 again before each call because, under the ARM calling convention, R0–R3
        // are not preserved across calls.
        ctx.R0 = 1u;
        ctx.N = (int)ctx.R0 < 0;
        ctx.Z = ctx.R0 == 0u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C264u, true);
        ctx.R14 = 0x02047569u;
        Recomp.PushActiveCall(0x02047568u);
        Funcs.FUN_0205C264(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047568u)) {
            return;
        }
    L_02047568:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047560u, 3, true);
        ctx.R0 = 1u;
        ctx.N = (int)ctx.R0 < 0;
        ctx.Z = ctx.R0 == 0u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C264u, true);
        ctx.R14 = 0x0204756Fu;
        Recomp.PushActiveCall(0x0204756Eu);
        Funcs.FUN_0205C264(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204756Eu)) {
            return;
        }
    L_0204756E:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047560u, 7, true);
        // The zero in R0 does two jobs: it starts the running total at sp+16 and is written as a
        // halfword at 0x020FCDEC+2, which both exit paths later set to 1. R0 then points
        // FUN_020B2E8C at the buffer at sp+52, which the later calls to FUN_020B28D8, FUN_020A5B2C
        // and FUN_020B2560 also use.
        ctx.R0 = 0u;
        ctx.N = (int)ctx.R0 < 0;
        ctx.Z = ctx.R0 == 0u;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02047860u);
        ctx.R1 = 0x020FCDECu;
        Memory.Write32(ctx.R13 + 16u, ctx.R0);
        Memory.Write16(ctx.R1 + 2u, (ushort)ctx.R0);
        ctx.R0 = ctx.R13 + 52u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2E8Cu, true);
        ctx.R14 = 0x0204757Du;
        Recomp.PushActiveCall(0x0204757Cu);
        Funcs.FUN_020B2E8C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204757Cu)) {
            return;
        }
    L_0204757C:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047560u, 2, true) + CPUTiming.FetchCycles(0x02047580u, 2, true);
        // R0 gets the address of the four-word block at sp+36 and R1 is 0 for FUN_02032D04; the
        // flag-setting copy leaves C and V clear.
        uint lhs2 = ctx.R4;
        uint rhs2 = 0u;
        uint res2 = lhs2 + rhs2;
        ctx.C = res2 < lhs2;
        ctx.V = (int)((lhs2 ^ res2) & (rhs2 ^ res2)) < 0;
        ctx.R0 = res2;
        ctx.R1 = 0u;
        ctx.N = (int)ctx.R1 < 0;
        ctx.Z = ctx.R1 == 0u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
        ctx.R14 = 0x02047585u;
        Recomp.PushActiveCall(0x02047584u);
        Funcs.FUN_02032D04(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047584u)) {
            return;
        }
    L_02047584:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047580u, 14, true);
        // Turns the returned value n into a byte offset into a table of 8-byte entries at
        // 0x020FD788: (n - 1) << 3. The offset is kept at sp+28 for the loop, and the entry's
        // first word, times 4, indexes a word table at 0x020FDF68. For example, n = 3 gives offset
        // 16 and entry 0x020FD798, and a first word of 5 there gives 0x020FDF68 + 20 = 0x020FDF7C,
        // which is saved at sp+8. For n = 0 the offset wraps to 0xFFFFFFF8.
        ctx.R0 = ctx.R0 - 1u;
        ctx.R0 = ctx.R0 << 3;
        // Each literal load charges a read of the pool word at the address given, while the
        // constant itself appears inline on the next line.
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02047864u);
        ctx.R1 = 0x020FD788u;
        Memory.Write32(ctx.R13 + 28u, ctx.R0);
        ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02047868u);
        ctx.R2 = 0x020FDF68u;
        ctx.R0 = ctx.R0 << 2;
        uint lhs3 = ctx.R2;
        uint rhs3 = ctx.R0;
        uint res3 = lhs3 + rhs3;
        ctx.C = res3 < lhs3;
        ctx.V = (int)((lhs3 ^ res3) & (rhs3 ^ res3)) < 0;
        ctx.R0 = res3;
        Memory.Write32(ctx.R13 + 8u, ctx.R0);
        // sp+20 starts at 0 and counts completed loop iterations; it is raised at L_020477E4 and
        // later passed to FUN_0200D620 and FUN_020B28D8.
        ctx.R0 = 0u;
        ctx.N = (int)ctx.R0 < 0;
        ctx.Z = ctx.R0 == 0u;
        Memory.Write32(ctx.R13 + 20u, ctx.R0);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204786Cu);
        // A call to FUN_0203C160 with a constant, then FUN_0203C2F8 with its result compared
        // against 2, recurs through the loop. Here a result of 2 skips the loop entirely and
        // reaches the exit through L_020475AA.
        ctx.R0 = 355784799u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160u, true);
        ctx.R14 = 0x020475A1u;
        Recomp.PushActiveCall(0x020475A0u);
        Funcs.FUN_0203C160(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020475A0u)) {
            return;
        }
    L_020475A0:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020475A0u, 2, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C2F8u, true);
        ctx.R14 = 0x020475A5u;
        Recomp.PushActiveCall(0x020475A4u);
        Funcs.FUN_0203C2F8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020475A4u)) {
            return;
        }
    L_020475A4:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020475A0u, 2, true);
        uint lhs4 = ctx.R0;
        uint rhs4 = 2u;
        uint res4 = lhs4 - rhs4;
        ctx.N = (int)res4 < 0;
        ctx.Z = res4 == 0u;
        ctx.C = lhs4 >= rhs4;
        ctx.V = (int)((lhs4 ^ rhs4) & (lhs4 ^ res4)) < 0;
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020475B0u, true);
            goto L_020475B0;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020475A0u, 1, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02047870u);
        ctx.R0 = 2352843237u;
    // Join reached with a constant already in R0 from the check above, from L_020475FA and from
    // the short-result branch after L_02047602; it calls FUN_0203C0D8 with that constant and then
    // always continues at L_02047816.
    L_020475AA:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020475A0u, 2, true);
        Recomp.NoteBlock(ctx, 0x020475AAu);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            Recomp.HandleEvents(ctx, 0x020475AAu);
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8u, true);
        ctx.R14 = 0x020475AFu;
        Recomp.PushActiveCall(0x020475AEu);
        Funcs.FUN_0203C0D8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020475AEu)) {
            return;
        }
    L_020475AE:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020475A0u, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02047816u, true);
        goto L_02047816;
    L_020475B0:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020475A0u, 8, true);
        Recomp.NoteBlock(ctx, 0x020475B0u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            Recomp.HandleEvents(ctx, 0x020475B0u);
        }
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02047864u);
        ctx.R3 = 0x020FD788u;
        ctx.R2 = Loads.Word(ctx.R13 + 28u);
        ctx.R0 = 4u;
        ctx.R4 = 0u;
        ctx.R1 = 0u;
        uint lhs5 = ctx.R3;
        uint rhs5 = ctx.R2;
        uint res5 = lhs5 + rhs5;
        ctx.N = (int)res5 < 0;
        ctx.Z = res5 == 0u;
        ctx.C = res5 < lhs5;
        ctx.V = (int)((lhs5 ^ res5) & (rhs5 ^ res5)) < 0;
        ctx.R2 = res5;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203FC2Cu, true);
        ctx.R14 = 0x020475C1u;
        Recomp.PushActiveCall(0x020475C0u);
        Funcs.FUN_0203FC2C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020475C0u)) {
            return;
        }
    L_020475C0:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020475C0u, 3, true);
        // R1 = R4 - 1, which is 0xFFFFFFFF while R4 is still 0, so a result of -1 from
        // FUN_0203FC2C ends the loop through L_020475FA and any other result is used as an index.
        ctx.R1 = ctx.R4 - 1u;
        uint lhs6 = ctx.R0;
        uint rhs6 = ctx.R1;
        uint res6 = lhs6 - rhs6;
        ctx.N = (int)res6 < 0;
        ctx.Z = res6 == 0u;
        ctx.C = lhs6 >= rhs6;
        ctx.V = (int)((lhs6 ^ rhs6) & (lhs6 ^ res6)) < 0;
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020475C8u, true);
        } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020475C0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020475FAu, true);
            goto L_020475FA;
        }
    L_020475C8:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020475C0u, 12, true) + CPUTiming.FetchCycles(0x020475E0u, 6, true);
        // Uses the result n as an index into the word table whose address sits at sp+8, so R7 =
        // word at table + n*4. R7 selects a 12-byte record at 0x020FE294 + R7*12, kept in R5: its
        // first halfword indexes a word table at 0x021048DC, and its word at +4, signed halfword
        // at +8 and bytes at +10 and +11 are read later. For example, R7 = 3 selects the record at
        // 0x020FE2B8.
        ctx.R1 = ctx.R0 << 2;
        ctx.R0 = Loads.Word(ctx.R13 + 8u);
        ctx.R7 = Loads.Word(ctx.R0 + ctx.R1);
        ctx.R0 = 12u;
        ctx.R2 = ctx.R7;
        ctx.R2 = ctx.R0 * ctx.R2;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02047874u);
        ctx.R1 = 0x020FE294u;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02047874u);
        ctx.R0 = 0x020FE294u;
        ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R2);
        uint lhs7 = ctx.R0;
        uint rhs7 = ctx.R2;
        uint res7 = lhs7 + rhs7;
        ctx.V = (int)((lhs7 ^ res7) & (rhs7 ^ res7)) < 0;
        ctx.R5 = res7;
        ctx.R0 = Loads.Word(ctx.R5 + 4u);
        // C takes bit 30 of R1, the last bit shifted out by the left shift by two on the next
        // line, as a Thumb LSL by 2 would set it.
        ctx.C = (ctx.R1 & 0x40000000u) != 0u;
        ctx.R2 = ctx.R1 << 2;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02047878u);
        ctx.R1 = 0x021048DCu;
        // The record's word at +4 is saved at sp+12: it is the lower bound checked after
        // FUN_02075834 and the amount added to the total at sp+16 on each completed iteration.
        Memory.Write32(ctx.R13 + 12u, ctx.R0);
        ctx.R1 = Loads.Word(ctx.R1 + ctx.R2);
        // FUN_02025A28 gets 10 in R0 and, in R1, the word that the record's first halfword selects
        // from 0x021048DC (halfword * 4 bytes in).
        ctx.R0 = 10u;
        ctx.N = (int)ctx.R0 < 0;
        ctx.Z = ctx.R0 == 0u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A28u, true);
        ctx.R14 = 0x020475EDu;
        Recomp.PushActiveCall(0x020475ECu);
        Funcs.FUN_02025A28(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020475ECu)) {
            return;
        }
    L_020475EC:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020475E0u, 3, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204787Cu);
        ctx.R0 = 307829830u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160u, true);
        ctx.R14 = 0x020475F3u;
        Recomp.PushActiveCall(0x020475F2u);
        Funcs.FUN_0203C160(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020475F2u)) {
            return;
        }
    L_020475F2:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020475E0u, 2, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C2F8u, true);
        ctx.R14 = 0x020475F7u;
        Recomp.PushActiveCall(0x020475F6u);
        Funcs.FUN_0203C2F8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020475F6u)) {
            return;
        }
    L_020475F6:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020475E0u, 2, true);
        uint lhs8 = ctx.R0;
        uint rhs8 = 2u;
        uint res8 = lhs8 - rhs8;
        ctx.N = (int)res8 < 0;
        ctx.Z = res8 == 0u;
        ctx.C = lhs8 >= rhs8;
        ctx.V = (int)((lhs8 ^ rhs8) & (lhs8 ^ res8)) < 0;
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020475FEu, true);
            goto L_020475FE;
        }
    // Reached from a -1 index above and when FUN_0203C2F8 returns 2 just before; both load the
    // same constant and leave through L_020475AA.
    L_020475FA:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020475E0u, 2, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02047880u);
        ctx.R0 = 4214929779u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020475AAu, true);
        goto L_020475AA;
    L_020475FE:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020475E0u, 1, true) + CPUTiming.FetchCycles(0x02047600u, 1, true);
        // FUN_02075834 runs with R0 still holding the value FUN_0203C2F8 returned, since the
        // compare above only set flags.
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02075834u, true);
        ctx.R14 = 0x02047603u;
        Recomp.PushActiveCall(0x02047602u);
        Funcs.FUN_02075834(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047602u)) {
            return;
        }
    L_02047602:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047600u, 3, true);
        ctx.R1 = Loads.Word(ctx.R13 + 12u);
        // Unsigned comparison of the result with the record's word at +4 from sp+12: C set means
        // the result is at least that word and the loop goes on at L_0204760C, while a smaller
        // result loads another constant and leaves through L_020475AA. For example, with a word of
        // 50, a result of 50 continues and 49 leaves.
        uint lhs9 = ctx.R0;
        uint rhs9 = ctx.R1;
        uint res9 = lhs9 - rhs9;
        ctx.N = (int)res9 < 0;
        ctx.Z = res9 == 0u;
        ctx.C = lhs9 >= rhs9;
        ctx.V = (int)((lhs9 ^ rhs9) & (lhs9 ^ res9)) < 0;
        if (ctx.C) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204760Cu, true);
        } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02047600u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02047884u);
            ctx.R0 = 2337295868u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020475AAu, true);
            goto L_020475AA;
        }
    L_0204760C:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047600u, 3, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02047888u);
        ctx.R0 = 4233592170u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8u, true);
        ctx.R14 = 0x02047613u;
        Recomp.PushActiveCall(0x02047612u);
        Funcs.FUN_0203C0D8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047612u)) {
            return;
        }
    L_02047612:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047600u, 3, true);
        Recomp.NoteBlock(ctx, 0x02047612u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            Recomp.HandleEvents(ctx, 0x02047612u);
        }
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204788Cu);
        ctx.R0 = 1827168507u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160u, true);
        ctx.R14 = 0x02047619u;
        Recomp.PushActiveCall(0x02047618u);
        Funcs.FUN_0203C160(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047618u)) {
            return;
        }
    L_02047618:
        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02047600u, 4, true) + CPUTiming.FetchCycles(0x02047620u, 6, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02047890u);
        // Copies 12 bytes from 0x020FD20C to sp+76 as two words and then one, advancing R3 and R2
        // past the first pair as a multi-word load and store would. The copy is redone on every
        // inner pass, so the change to sp+80 below never carries into the next pass.
        ctx.R3 = 0x020FD20Cu;
        ctx.R2 = ctx.R13 + 76u;
        uint copySource = ctx.R3;
        ctx.R0 = Memory.Read32(copySource);
        ctx.R1 = Memory.Read32(copySource + 4u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(copySource, 2, false);
        ctx.R3 = copySource + 8u;
        uint copyTarget = ctx.R2;
        Memory.Write32(copyTarget, ctx.R0);
        Memory.Write32(copyTarget + 4u, ctx.R1);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(copyTarget, 2, true);
        ctx.R2 = copyTarget + 8u;
        ctx.R0 = Loads.Word(ctx.R3);
        ctx.R1 = 0u;
        ctx.N = (int)ctx.R1 < 0;
        ctx.Z = ctx.R1 == 0u;
        Memory.Write32(ctx.R2, ctx.R0);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02047894u);
        // FUN_020C9EE4 is called with 393 and 0; a zero result clears the second copied word at
        // sp+80 before the three words are handed to FUN_0205CA40.
        ctx.R0 = 393u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9EE4u, true);
        ctx.R14 = 0x0204762Du;
        Recomp.PushActiveCall(0x0204762Cu);
        Funcs.FUN_020C9EE4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204762Cu)) {
            return;
        }
    L_0204762C:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047620u, 2, true);
        uint lhs10 = ctx.R0;
        uint rhs10 = 0u;
        uint res10 = lhs10 - rhs10;
        ctx.Z = res10 == 0u;
        ctx.C = lhs10 >= rhs10;
        ctx.V = (int)((lhs10 ^ rhs10) & (lhs10 ^ res10)) < 0;
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02047634u, true);
        } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02047620u, 2, true);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 80u, ctx.R0);
        }
    L_02047634:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047620u, 5, true);
        // FUN_0205CA40 gets the address of the three copied words with R1 = 1 and R2 = 0; its
        // result becomes R4, the row index into 0x0219F9BC used from here on.
        ctx.R0 = ctx.R13 + 76u;
        ctx.R1 = 1u;
        ctx.R2 = 0u;
        ctx.N = (int)ctx.R2 < 0;
        ctx.Z = ctx.R2 == 0u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CA40u, true);
        ctx.R14 = 0x0204763Fu;
        Recomp.PushActiveCall(0x0204763Eu);
        Funcs.FUN_0205CA40(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204763Eu)) {
            return;
        }
    L_0204763E:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047620u, 1, true) + CPUTiming.FetchCycles(0x02047640u, 1, true);
        // The flag-setting copy makes N the sign of R4: a negative result goes to L_0204765A, and
        // a non-negative one picks word R4 of the copied triple at sp+76 (R6 = R4 * 4 is its byte
        // offset), which is passed to FUN_02025A28 first with 13 and then with 1.
        uint lhs11 = ctx.R0;
        uint rhs11 = 0u;
        uint res11 = lhs11 + rhs11;
        ctx.N = (int)res11 < 0;
        ctx.C = res11 < lhs11;
        ctx.V = (int)((lhs11 ^ res11) & (rhs11 ^ res11)) < 0;
        ctx.R4 = res11;
        if (ctx.N) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204765Au, true);
            goto L_0204765A;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047640u, 6, true);
        ctx.C = (ctx.R4 & 0x40000000u) != 0u;
        ctx.R6 = ctx.R4 << 2;
        ctx.R1 = ctx.R13 + 76u;
        ctx.R1 = Loads.Word(ctx.R1 + ctx.R6);
        ctx.R0 = 13u;
        ctx.N = (int)ctx.R0 < 0;
        ctx.Z = ctx.R0 == 0u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A28u, true);
        ctx.R14 = 0x0204764Fu;
        Recomp.PushActiveCall(0x0204764Eu);
        Funcs.FUN_02025A28(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204764Eu)) {
            return;
        }
    L_0204764E:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047640u, 5, true);
        // The same word is loaded again after the first call because R1 is not preserved across
        // calls under the ARM calling convention.
        ctx.R1 = ctx.R13 + 76u;
        ctx.R1 = Loads.Word(ctx.R1 + ctx.R6);
        ctx.R0 = 1u;
        ctx.N = (int)ctx.R0 < 0;
        ctx.Z = ctx.R0 == 0u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A28u, true);
        ctx.R14 = 0x02047659u;
        Recomp.PushActiveCall(0x02047658u);
        Funcs.FUN_02025A28(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047658u)) {
            return;
        }
    L_02047658:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047640u, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0204766Au, true);
        goto L_0204766A;
    L_0204765A:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047640u, 3, true) + CPUTiming.FetchCycles(0x02047660u, 5, true);
        ctx.R0 = 0u;
        Memory.Write32(ctx.R13, ctx.R0);
        ctx.R0 = 40u;
        ctx.R1 = 0u;
        ctx.R2 = 0u;
        ctx.R3 = 16u;
        ctx.N = (int)ctx.R3 < 0;
        ctx.Z = ctx.R3 == 0u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0u, true);
        ctx.R14 = 0x0204766Bu;
        Recomp.PushActiveCall(0x0204766Au);
        Funcs.FUN_020CCAA0(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204766Au)) {
            return;
        }
    L_0204766A:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047660u, 2, true);
        // Comparing with 0 cannot overflow, so V is clear and N != V holds exactly when R4 is
        // negative; that case leaves through L_020476AC and L_020477D0.
        uint lhs12 = ctx.R4;
        uint rhs12 = 0u;
        uint res12 = lhs12 - rhs12;
        ctx.N = (int)res12 < 0;
        ctx.Z = res12 == 0u;
        ctx.C = lhs12 >= rhs12;
        ctx.V = (int)((lhs12 ^ rhs12) & (lhs12 ^ res12)) < 0;
        if (ctx.N != ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020476ACu, true);
            goto L_020476AC;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047660u, 4, true);
        ctx.R0 = 8u;
        // R1 gets the record's signed halfword at +8, the slot number within a 46-byte row. The
        // flag byte tested next depends on R4: byte +10 when R4 is 0 and byte +11 otherwise.
        ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
        ctx.Z = ctx.R4 == 0u;
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204767Au, true);
        } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02047660u, 2, true);
            ctx.R0 = Memory.Read8(ctx.R5 + 10u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204767Cu, true);
            goto L_0204767C;
        }
    L_0204767A:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047660u, 1, true);
        ctx.R0 = Memory.Read8(ctx.R5 + 11u);
    L_0204767C:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047660u, 2, true);
        ctx.Z = ctx.R0 == 0u;
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02047686u, true);
        } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02047680u, 3, true);
            // A zero flag byte gives R6 = 0xFFFFFFFF without reading the row, so the slot is
            // treated as holding that value.
            ctx.R6 = 0u;
            ctx.R6 = ~ctx.R6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02047694u, true);
            goto L_02047694;
        }
    L_02047686:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047680u, 7, true);
        // R6 = halfword at 0x0219F9BC + R4*46 + slot*2, the slot's current contents. For example,
        // R4 = 1 and slot 5 read 0x0219F9BC + 46 + 10 = 0x0219F9F4.
        ctx.R0 = 46u;
        ctx.R2 = ctx.R4;
        ctx.R2 = ctx.R0 * ctx.R2;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02047898u);
        ctx.R0 = 0x0219F9BCu;
        ctx.R1 = ctx.R1 << 1;
        ctx.R0 = ctx.R0 + ctx.R2;
        ctx.R6 = Loads.Halfword(ctx.R1 + ctx.R0);
    L_02047694:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047680u, 2, true);
        // If the slot already holds R7, the chosen index, nothing is written: FUN_0203C0D8,
        // FUN_0203C160 and FUN_0203C2F8 run with constants, and the code either returns to the
        // inner loop head (result other than 2) or leaves through L_020476AC (result 2). Any other
        // slot value goes to L_020476AE.
        uint lhs13 = ctx.R6;
        uint rhs13 = ctx.R7;
        uint res13 = lhs13 - rhs13;
        ctx.N = (int)res13 < 0;
        ctx.Z = res13 == 0u;
        ctx.C = lhs13 >= rhs13;
        ctx.V = (int)((lhs13 ^ rhs13) & (lhs13 ^ res13)) < 0;
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020476AEu, true);
            goto L_020476AE;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047680u, 3, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204789Cu);
        ctx.R0 = 2066274696u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8u, true);
        ctx.R14 = 0x0204769Fu;
        Recomp.PushActiveCall(0x0204769Eu);
        Funcs.FUN_0203C0D8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204769Eu)) {
            return;
        }
    L_0204769E:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047680u, 1, true) + CPUTiming.FetchCycles(0x020476A0u, 2, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020478A0u);
        ctx.R0 = 2848517370u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160u, true);
        ctx.R14 = 0x020476A5u;
        Recomp.PushActiveCall(0x020476A4u);
        Funcs.FUN_0203C160(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020476A4u)) {
            return;
        }
    L_020476A4:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020476A0u, 2, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C2F8u, true);
        ctx.R14 = 0x020476A9u;
        Recomp.PushActiveCall(0x020476A8u);
        Funcs.FUN_0203C2F8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020476A8u)) {
            return;
        }
    L_020476A8:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020476A0u, 2, true);
        uint lhs14 = ctx.R0;
        uint rhs14 = 2u;
        uint res14 = lhs14 - rhs14;
        ctx.N = (int)res14 < 0;
        ctx.Z = res14 == 0u;
        ctx.C = lhs14 >= rhs14;
        ctx.V = (int)((lhs14 ^ rhs14) & (lhs14 ^ res14)) < 0;
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02047612u, true);
            goto L_02047612;
        }
    L_020476AC:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020476A0u, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020477D0u, true);
        goto L_020477D0;
    L_020476AE:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020476A0u, 2, true);
        // A slot value of 0 skips the clearing steps and goes straight to L_0204773E. Any other
        // value is used as a record index: the record at 0x020FE294 + R6*12 is saved at sp+4, its
        // first halfword picks a word from 0x021048DC, and that word goes to FUN_02025A28 with R0
        // = 0.
        uint lhs15 = ctx.R6;
        uint rhs15 = 0u;
        uint res15 = lhs15 - rhs15;
        ctx.N = (int)res15 < 0;
        ctx.Z = res15 == 0u;
        ctx.C = lhs15 >= rhs15;
        ctx.V = (int)((lhs15 ^ rhs15) & (lhs15 ^ res15)) < 0;
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204773Eu, true);
            goto L_0204773E;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020476A0u, 7, true) + CPUTiming.FetchCycles(0x020476C0u, 7, true);
        ctx.R0 = 12u;
        ctx.R1 = ctx.R6;
        ctx.R1 = ctx.R0 * ctx.R1;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02047874u);
        ctx.R0 = 0x020FE294u;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02047874u);
        ctx.R2 = 0x020FE294u;
        uint lhs16 = ctx.R0;
        uint rhs16 = ctx.R1;
        uint res16 = lhs16 + rhs16;
        ctx.V = (int)((lhs16 ^ res16) & (rhs16 ^ res16)) < 0;
        ctx.R0 = res16;
        ctx.R1 = Loads.Halfword(ctx.R2 + ctx.R1);
        Memory.Write32(ctx.R13 + 4u, ctx.R0);
        ctx.R0 = 0u;
        ctx.R2 = ctx.R1 << 2;
        ctx.N = (int)ctx.R2 < 0;
        ctx.Z = ctx.R2 == 0u;
        ctx.C = (ctx.R1 & 0x40000000u) != 0u;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02047878u);
        ctx.R1 = 0x021048DCu;
        ctx.R1 = Loads.Word(ctx.R1 + ctx.R2);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A28u, true);
        ctx.R14 = 0x020476CFu;
        Recomp.PushActiveCall(0x020476CEu);
        Funcs.FUN_02025A28(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020476CEu)) {
            return;
        }
    L_020476CE:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020476C0u, 8, true);
        // The previous occupant's record gives its signed halfword at +8, saved at sp+24 for
        // L_0204772C, and its word at +4, which goes to FUN_020182C8.
        ctx.R1 = Loads.Word(ctx.R13 + 4u);
        ctx.R0 = 8u;
        ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
        Memory.Write32(ctx.R13 + 24u, ctx.R0);
        uint lhs17 = ctx.R1;
        uint rhs17 = 0u;
        uint res17 = lhs17 + rhs17;
        ctx.N = (int)res17 < 0;
        ctx.Z = res17 == 0u;
        ctx.C = res17 < lhs17;
        ctx.V = (int)((lhs17 ^ res17) & (rhs17 ^ res17)) < 0;
        ctx.R0 = res17;
        ctx.R0 = Loads.Word(ctx.R0 + 4u);
        // This jump and the next two are charged with the Thumb flag false, the same argument that
        // the return at the end takes from bit 0 of the popped address.
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8u, false);
        ctx.R14 = 0x020476DFu;
        Recomp.PushActiveCall(0x020476DEu);
        Funcs.FUN_020182C8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020476DEu)) {
            return;
        }
    L_020476DE:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020476C0u, 1, true) + CPUTiming.FetchCycles(0x020476E0u, 3, true);
        uint lhs18 = ctx.R0;
        uint rhs18 = 0u;
        uint res18 = lhs18 + rhs18;
        ctx.N = (int)res18 < 0;
        ctx.Z = res18 == 0u;
        ctx.C = res18 < lhs18;
        ctx.V = (int)((lhs18 ^ res18) & (rhs18 ^ res18)) < 0;
        // The result of FUN_020182C8 goes to R1 with a constant in R0 for FUN_02018D64, and
        // FUN_020189D8 follows with the registers as FUN_02018D64 left them.
        ctx.R1 = res18;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020478A4u);
        ctx.R0 = 1063675494u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02018D64u, false);
        ctx.R14 = 0x020476E7u;
        Recomp.PushActiveCall(0x020476E6u);
        Funcs.FUN_02018D64(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020476E6u)) {
            return;
        }
    L_020476E6:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020476E0u, 2, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8u, false);
        ctx.R14 = 0x020476EBu;
        Recomp.PushActiveCall(0x020476EAu);
        Funcs.FUN_020189D8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020476EAu)) {
            return;
        }
    L_020476EA:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020476E0u, 5, true);
        // The result of FUN_020189D8 is kept at sp+32, where L_02047712 reads it after later
        // calls, and is passed at once to FUN_02025A68 with R0 = 2.
        Memory.Write32(ctx.R13 + 32u, ctx.R0);
        ctx.R1 = Loads.Word(ctx.R13 + 32u);
        ctx.R0 = 2u;
        ctx.N = (int)ctx.R0 < 0;
        ctx.Z = ctx.R0 == 0u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A68u, true);
        ctx.R14 = 0x020476F5u;
        Recomp.PushActiveCall(0x020476F4u);
        Funcs.FUN_02025A68(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020476F4u)) {
            return;
        }
    L_020476F4:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020476E0u, 3, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020478A8u);
        ctx.R0 = 204466462u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160u, true);
        ctx.R14 = 0x020476FBu;
        Recomp.PushActiveCall(0x020476FAu);
        Funcs.FUN_0203C160(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020476FAu)) {
            return;
        }
    L_020476FA:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020476E0u, 2, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C2F8u, true);
        ctx.R14 = 0x020476FFu;
        Recomp.PushActiveCall(0x020476FEu);
        Funcs.FUN_0203C2F8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020476FEu)) {
            return;
        }
    L_020476FE:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020476E0u, 1, true) + CPUTiming.FetchCycles(0x02047700u, 1, true);
        // A result other than 2 goes on to L_02047712. A result of 2 leads to FUN_0203C0D8 and
        // another FUN_0203C2F8 check, where anything other than 2 returns to the inner loop head
        // L_02047612 and 2 leaves through L_020477D0.
        uint lhs19 = ctx.R0;
        uint rhs19 = 2u;
        uint res19 = lhs19 - rhs19;
        ctx.N = (int)res19 < 0;
        ctx.Z = res19 == 0u;
        ctx.C = lhs19 >= rhs19;
        ctx.V = (int)((lhs19 ^ rhs19) & (lhs19 ^ res19)) < 0;
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02047712u, true);
            goto L_02047712;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047700u, 3, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020478A0u);
        ctx.R0 = 2848517370u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8u, true);
        ctx.R14 = 0x02047709u;
        Recomp.PushActiveCall(0x02047708u);
        Funcs.FUN_0203C0D8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047708u)) {
            return;
        }
    L_02047708:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047700u, 2, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C2F8u, true);
        ctx.R14 = 0x0204770Du;
        Recomp.PushActiveCall(0x0204770Cu);
        Funcs.FUN_0203C2F8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204770Cu)) {
            return;
        }
    L_0204770C:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047700u, 2, true);
        uint lhs20 = ctx.R0;
        uint rhs20 = 2u;
        uint res20 = lhs20 - rhs20;
        ctx.N = (int)res20 < 0;
        ctx.Z = res20 == 0u;
        ctx.C = lhs20 >= rhs20;
        ctx.V = (int)((lhs20 ^ rhs20) & (lhs20 ^ res20)) < 0;
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02047612u, true);
            goto L_02047612;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047700u, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020477D0u, true);
        goto L_020477D0;
    L_02047712:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047700u, 3, true);
        // FUN_02075840 gets the value saved at sp+32; at L_02047744 it is called again with the
        // negated word at +4 of the current record.
        ctx.R0 = Loads.Word(ctx.R13 + 32u);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02075840u, true);
        ctx.R14 = 0x02047719u;
        Recomp.PushActiveCall(0x02047718u);
        Funcs.FUN_02075840(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047718u)) {
            return;
        }
    L_02047718:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047700u, 2, true);
        // Chooses R1 = 733 when R4 is nonzero and 734 when R4 is 0, with R0 = 0, for FUN_020C9F60,
        // and R2 = R6 - 1 is the previous slot value minus one. For example, R4 = 0 and R6 = 7
        // pass (0, 734, 6).
        ctx.Z = ctx.R4 == 0u;
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02047722u, true);
        } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02047700u, 2, true) + CPUTiming.FetchCycles(0x02047720u, 1, true);
            ctx.R0 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020478ACu);
            ctx.R1 = 733u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02047726u, true);
            goto L_02047726;
        }
    L_02047722:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047720u, 2, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020478B0u);
        ctx.R1 = 734u;
        ctx.R0 = 0u;
    L_02047726:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047720u, 3, true);
        uint lhs21 = ctx.R6;
        uint rhs21 = 1u;
        uint res21 = lhs21 - rhs21;
        ctx.N = (int)res21 < 0;
        ctx.Z = res21 == 0u;
        ctx.C = lhs21 >= rhs21;
        ctx.V = (int)((lhs21 ^ rhs21) & (lhs21 ^ res21)) < 0;
        ctx.R2 = res21;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9F60u, true);
        ctx.R14 = 0x0204772Du;
        Recomp.PushActiveCall(0x0204772Cu);
        Funcs.FUN_020C9F60(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204772Cu)) {
            return;
        }
    L_0204772C:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047720u, 9, true);
        // Clears the slot that the previous record's halfword at +8 (from sp+24) names in row R4:
        // the halfword at 0x0219F9BC + R4*46 + field*2 is set to 0.
        ctx.R0 = 46u;
        ctx.R2 = ctx.R4;
        ctx.R2 = ctx.R0 * ctx.R2;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02047898u);
        ctx.R1 = 0x0219F9BCu;
        ctx.R0 = Loads.Word(ctx.R13 + 24u);
        ctx.R3 = 0u;
        ctx.R0 = ctx.R0 << 1;
        uint lhs22 = ctx.R1;
        uint rhs22 = ctx.R2;
        uint res22 = lhs22 + rhs22;
        ctx.N = (int)res22 < 0;
        ctx.Z = res22 == 0u;
        ctx.C = res22 < lhs22;
        ctx.V = (int)((lhs22 ^ res22) & (rhs22 ^ res22)) < 0;
        ctx.R1 = res22;
        Memory.Write16(ctx.R0 + ctx.R1, (ushort)ctx.R3);
    L_0204773E:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047720u, 1, true) + CPUTiming.FetchCycles(0x02047740u, 2, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020478B4u);
        ctx.R0 = 2502342820u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8u, true);
        ctx.R14 = 0x02047745u;
        Recomp.PushActiveCall(0x02047744u);
        Funcs.FUN_0203C0D8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047744u)) {
            return;
        }
    L_02047744:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047740u, 4, true);
        ctx.R0 = Loads.Word(ctx.R5 + 4u);
        // R0 = 0 - word at +4 of the current record, the two's-complement negation; for a word of
        // 50 the argument is 0xFFFFFFCE.
        uint lhs23 = 0u;
        uint rhs23 = ctx.R0;
        uint res23 = lhs23 - rhs23;
        ctx.N = (int)res23 < 0;
        ctx.Z = res23 == 0u;
        ctx.C = lhs23 >= rhs23;
        ctx.V = (int)((lhs23 ^ rhs23) & (lhs23 ^ res23)) < 0;
        ctx.R0 = res23;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02075840u, true);
        ctx.R14 = 0x0204774Du;
        Recomp.PushActiveCall(0x0204774Cu);
        Funcs.FUN_02075840(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204774Cu)) {
            return;
        }
    L_0204774C:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047740u, 10, true) + CPUTiming.FetchCycles(0x02047760u, 2, true);
        // Writes R7 into the slot that the current record's halfword at +8 names in row R4, at
        // 0x0219F9BC + R4*46 + field*2; only the low 16 bits of R7 are stored.
        ctx.R2 = 8u;
        ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R2);
        ctx.R0 = 46u;
        ctx.R1 = ctx.R4;
        ctx.R1 = ctx.R0 * ctx.R1;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02047898u);
        ctx.R0 = 0x0219F9BCu;
        ctx.R2 = ctx.R2 << 1;
        uint lhs24 = ctx.R0;
        uint rhs24 = ctx.R1;
        uint res24 = lhs24 + rhs24;
        ctx.N = (int)res24 < 0;
        ctx.Z = res24 == 0u;
        ctx.C = res24 < lhs24;
        ctx.V = (int)((lhs24 ^ res24) & (rhs24 ^ res24)) < 0;
        ctx.R0 = res24;
        Memory.Write16(ctx.R2 + ctx.R0, (ushort)ctx.R7);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020478B8u);
        ctx.R0 = 2617151096u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160u, true);
        ctx.R14 = 0x02047765u;
        Recomp.PushActiveCall(0x02047764u);
        Funcs.FUN_0203C160(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047764u)) {
            return;
        }
    L_02047764:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047760u, 4, true);
        // FUN_020C9E08 is called with 29 and 0; R5 is then replaced by that result plus the
        // current record's word at +4, which is read through R5 before R5 is overwritten.
        ctx.R0 = 29u;
        ctx.R1 = 0u;
        ctx.N = (int)ctx.R1 < 0;
        ctx.Z = ctx.R1 == 0u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9E08u, true);
        ctx.R14 = 0x0204776Du;
        Recomp.PushActiveCall(0x0204776Cu);
        Funcs.FUN_020C9E08(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204776Cu)) {
            return;
        }
    L_0204776C:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047760u, 5, true);
        ctx.R1 = Loads.Word(ctx.R5 + 4u);
        ctx.R5 = ctx.R0 + ctx.R1;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020478BCu);
        ctx.R0 = 100000u;
        // Signed test against 100000: a sum below it skips FUN_02079684, while 100000 or more
        // first calls it with R0 = 39. For example, 99990 plus a record word of 20 gives 100010,
        // so the call runs.
        uint lhs25 = ctx.R5;
        uint rhs25 = ctx.R0;
        uint res25 = lhs25 - rhs25;
        ctx.N = (int)res25 < 0;
        ctx.C = lhs25 >= rhs25;
        ctx.V = (int)((lhs25 ^ rhs25) & (lhs25 ^ res25)) < 0;
        if (ctx.N != ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204777Cu, true);
        } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02047760u, 3, true);
            ctx.R0 = 39u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02079684u, true);
            ctx.R14 = 0x0204777Du;
            Recomp.PushActiveCall(0x0204777Cu);
            Funcs.FUN_02079684(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204777Cu)) {
                return;
            }
        }
    L_0204777C:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047760u, 2, true) + CPUTiming.FetchCycles(0x02047780u, 4, true);
        // FUN_020C9E74 gets the sum in R0, 29 in R1 and 0 in R2; R5 is zeroed here and serves as
        // the zero argument in the next three calls.
        uint lhs26 = ctx.R5;
        uint rhs26 = 0u;
        uint res26 = lhs26 + rhs26;
        ctx.C = res26 < lhs26;
        ctx.V = (int)((lhs26 ^ res26) & (rhs26 ^ res26)) < 0;
        ctx.R0 = res26;
        ctx.R1 = 29u;
        ctx.R2 = 0u;
        ctx.R5 = 0u;
        ctx.N = (int)ctx.R5 < 0;
        ctx.Z = ctx.R5 == 0u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9E74u, true);
        ctx.R14 = 0x02047789u;
        Recomp.PushActiveCall(0x02047788u);
        Funcs.FUN_020C9E74(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047788u)) {
            return;
        }
    L_02047788:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047780u, 2, true);
        // The choice here runs the other way from the one at L_02047718: R4 becomes 733 when the
        // row index was 0 and 734 otherwise, with R0 = 1. From here on R4 is a base number, with
        // R4+2 and R4+4 used next.
        ctx.Z = ctx.R4 == 0u;
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02047792u, true);
        } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02047780u, 3, true);
            ctx.R0 = 1u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020478ACu);
            ctx.R4 = 733u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02047796u, true);
            goto L_02047796;
        }
    L_02047792:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047780u, 2, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020478B0u);
        ctx.R4 = 734u;
        ctx.R0 = 1u;
    L_02047796:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047780u, 4, true);
        // FUN_020C9F60 gets (1, R4, R7); the next calls pass (R7, R4+2, 0), read with (R4+4, 0)
        // through FUN_020C9EE4 and pass (result+1, R4+4, 0) back to FUN_020C9F60. With R4 = 734
        // the three numbers are 734, 736 and 738.
        ctx.R1 = ctx.R4;
        uint lhs27 = ctx.R7;
        uint rhs27 = 0u;
        uint res27 = lhs27 + rhs27;
        ctx.N = (int)res27 < 0;
        ctx.Z = res27 == 0u;
        ctx.C = res27 < lhs27;
        ctx.V = (int)((lhs27 ^ res27) & (rhs27 ^ res27)) < 0;
        ctx.R2 = res27;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9F60u, true);
        ctx.R14 = 0x0204779Fu;
        Recomp.PushActiveCall(0x0204779Eu);
        Funcs.FUN_020C9F60(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204779Eu)) {
            return;
        }
    L_0204779E:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047780u, 1, true) + CPUTiming.FetchCycles(0x020477A0u, 4, true);
        ctx.R0 = ctx.R7;
        ctx.R1 = ctx.R4 + 2u;
        uint lhs28 = ctx.R5;
        uint rhs28 = 0u;
        uint res28 = lhs28 + rhs28;
        ctx.N = (int)res28 < 0;
        ctx.Z = res28 == 0u;
        ctx.C = res28 < lhs28;
        ctx.V = (int)((lhs28 ^ res28) & (rhs28 ^ res28)) < 0;
        ctx.R2 = res28;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9F60u, true);
        ctx.R14 = 0x020477A9u;
        Recomp.PushActiveCall(0x020477A8u);
        Funcs.FUN_020C9F60(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020477A8u)) {
            return;
        }
    L_020477A8:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020477A0u, 4, true);
        ctx.R0 = ctx.R4 + 4u;
        uint lhs29 = ctx.R5;
        uint rhs29 = 0u;
        uint res29 = lhs29 + rhs29;
        ctx.N = (int)res29 < 0;
        ctx.Z = res29 == 0u;
        ctx.C = res29 < lhs29;
        ctx.V = (int)((lhs29 ^ res29) & (rhs29 ^ res29)) < 0;
        ctx.R1 = res29;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9EE4u, true);
        ctx.R14 = 0x020477B1u;
        Recomp.PushActiveCall(0x020477B0u);
        Funcs.FUN_020C9EE4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020477B0u)) {
            return;
        }
    L_020477B0:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020477A0u, 5, true);
        // FUN_020C9F60 receives one more than FUN_020C9EE4 returned for the same R4+4.
        ctx.R0 = ctx.R0 + 1u;
        ctx.R1 = ctx.R4 + 4u;
        uint lhs30 = ctx.R5;
        uint rhs30 = 0u;
        uint res30 = lhs30 + rhs30;
        ctx.N = (int)res30 < 0;
        ctx.Z = res30 == 0u;
        ctx.C = res30 < lhs30;
        ctx.V = (int)((lhs30 ^ res30) & (rhs30 ^ res30)) < 0;
        ctx.R2 = res30;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9F60u, true);
        ctx.R14 = 0x020477BBu;
        Recomp.PushActiveCall(0x020477BAu);
        Funcs.FUN_020C9F60(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020477BAu)) {
            return;
        }
    L_020477BA:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020477A0u, 2, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C2F8u, true);
        ctx.R14 = 0x020477BFu;
        Recomp.PushActiveCall(0x020477BEu);
        Funcs.FUN_0203C2F8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020477BEu)) {
            return;
        }
    L_020477BE:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020477A0u, 1, true) + CPUTiming.FetchCycles(0x020477C0u, 1, true);
        // A result of 2 loads the same constant as the check before the loop and leaves through
        // L_020477D2; any other result calls FUN_0203C0D8 and sets R0 = 1, which L_020477E4 treats
        // as a completed iteration.
        uint lhs31 = ctx.R0;
        uint rhs31 = 2u;
        uint res31 = lhs31 - rhs31;
        ctx.N = (int)res31 < 0;
        ctx.Z = res31 == 0u;
        ctx.C = lhs31 >= rhs31;
        ctx.V = (int)((lhs31 ^ rhs31) & (lhs31 ^ res31)) < 0;
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020477C6u, true);
        } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020477C0u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02047870u);
            ctx.R0 = 2352843237u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020477D2u, true);
            goto L_020477D2;
        }
    L_020477C6:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020477C0u, 3, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020478C0u);
        ctx.R0 = 3793848370u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8u, true);
        ctx.R14 = 0x020477CDu;
        Recomp.PushActiveCall(0x020477CCu);
        Funcs.FUN_0203C0D8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020477CCu)) {
            return;
        }
    L_020477CC:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020477C0u, 2, true);
        ctx.R0 = 1u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020477E4u, true);
        goto L_020477E4;
    // Shared exit from the inner loop: loads a constant for FUN_0203C0D8 at L_020477D2, which the
    // 2-result branch above enters with its own constant already in R0.
    L_020477D0:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020477C0u, 1, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02047880u);
        ctx.R0 = 4214929779u;
    L_020477D2:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020477C0u, 2, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8u, true);
        ctx.R14 = 0x020477D7u;
        Recomp.PushActiveCall(0x020477D6u);
        Funcs.FUN_0203C0D8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020477D6u)) {
            return;
        }
    L_020477D6:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020477C0u, 5, true) + CPUTiming.FetchCycles(0x020477E0u, 1, true);
        // Writes 1 to the halfword at 0x020FCDEC+2 that was zeroed before the loop, calls
        // FUN_0203C0D8 with another constant, and then sets R0 = 0 so L_020477E4 ends the loop.
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02047860u);
        ctx.R0 = 0x020FCDECu;
        ctx.R1 = 1u;
        ctx.N = (int)ctx.R1 < 0;
        ctx.Z = ctx.R1 == 0u;
        Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020478C4u);
        ctx.R0 = 1700670672u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8u, true);
        ctx.R14 = 0x020477E3u;
        Recomp.PushActiveCall(0x020477E2u);
        Funcs.FUN_0203C0D8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020477E2u)) {
            return;
        }
    L_020477E2:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020477E0u, 1, true);
        ctx.R0 = 0u;
    // R0 is 1 only after a completed iteration and 0 after the exit sequence above; zero goes to
    // L_0204780E and the exit tail.
    L_020477E4:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020477E0u, 2, true);
        uint lhs32 = ctx.R0;
        uint rhs32 = 0u;
        uint res32 = lhs32 - rhs32;
        ctx.Z = res32 == 0u;
        ctx.C = lhs32 >= rhs32;
        ctx.V = (int)((lhs32 ^ rhs32) & (lhs32 ^ res32)) < 0;
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204780Eu, true);
            goto L_0204780E;
        }
        // A completed iteration adds one to the counter at sp+20 and adds the record's word at +4
        // (sp+12) to the total at sp+16. For example, two iterations with words 20 and 35 leave a
        // count of 2 and a total of 55.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020477E0u, 12, true) + CPUTiming.FetchCycles(0x02047800u, 1, true);
        ctx.R0 = Loads.Word(ctx.R13 + 20u);
        ctx.R1 = Loads.Word(ctx.R13 + 16u);
        ctx.R0 = ctx.R0 + 1u;
        Memory.Write32(ctx.R13 + 20u, ctx.R0);
        ctx.R0 = Loads.Word(ctx.R13 + 12u);
        // FUN_0200D620 writes into sp+64 with R1 = 0x020FDB1D and R2 = the new count; FUN_020B28D8
        // then gets the buffer at sp+52, the address sp+64 and R7, after which control returns to
        // the outer loop head L_020475B0.
        ctx.R4 = ctx.R13 + 64u;
        ctx.R0 = ctx.R1 + ctx.R0;
        Memory.Write32(ctx.R13 + 16u, ctx.R0);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020478C8u);
        ctx.R1 = 0x020FDB1Du;
        ctx.R2 = Loads.Word(ctx.R13 + 20u);
        uint lhs33 = ctx.R4;
        uint rhs33 = 0u;
        uint res33 = lhs33 + rhs33;
        ctx.N = (int)res33 < 0;
        ctx.Z = res33 == 0u;
        ctx.C = res33 < lhs33;
        ctx.V = (int)((lhs33 ^ res33) & (rhs33 ^ res33)) < 0;
        ctx.R0 = res33;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D620u, true);
        ctx.R14 = 0x02047803u;
        Recomp.PushActiveCall(0x02047802u);
        Funcs.FUN_0200D620(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047802u)) {
            return;
        }
    L_02047802:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047800u, 5, true);
        ctx.R0 = ctx.R13 + 52u;
        ctx.R1 = ctx.R4;
        uint lhs34 = ctx.R7;
        uint rhs34 = 0u;
        uint res34 = lhs34 + rhs34;
        ctx.N = (int)res34 < 0;
        ctx.Z = res34 == 0u;
        ctx.C = res34 < lhs34;
        ctx.V = (int)((lhs34 ^ res34) & (rhs34 ^ res34)) < 0;
        ctx.R2 = res34;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B28D8u, true);
        ctx.R14 = 0x0204780Du;
        Recomp.PushActiveCall(0x0204780Cu);
        Funcs.FUN_020B28D8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204780Cu)) {
            return;
        }
    L_0204780C:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047800u, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020475B0u, true);
        goto L_020475B0;
    L_0204780E:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047800u, 3, true);
        ctx.R0 = 0u;
        ctx.N = (int)ctx.R0 < 0;
        ctx.Z = ctx.R0 == 0u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C264u, true);
        ctx.R14 = 0x02047815u;
        Recomp.PushActiveCall(0x02047814u);
        Funcs.FUN_0205C264(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047814u)) {
            return;
        }
    L_02047814:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047800u, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02047822u, true);
        goto L_02047822;
    L_02047816:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047800u, 5, true) + CPUTiming.FetchCycles(0x02047820u, 1, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02047860u);
        ctx.R0 = 0x020FCDECu;
        ctx.R1 = 1u;
        ctx.N = (int)ctx.R1 < 0;
        ctx.Z = ctx.R1 == 0u;
        Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020478C4u);
        ctx.R0 = 1700670672u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8u, true);
        ctx.R14 = 0x02047823u;
        Recomp.PushActiveCall(0x02047822u);
        Funcs.FUN_0203C0D8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047822u)) {
            return;
        }
    L_02047822:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047820u, 3, true);
        ctx.R0 = 0u;
        ctx.N = (int)ctx.R0 < 0;
        ctx.Z = ctx.R0 == 0u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C264u, true);
        ctx.R14 = 0x02047829u;
        Recomp.PushActiveCall(0x02047828u);
        Funcs.FUN_0205C264(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047828u)) {
            return;
        }
    L_02047828:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047820u, 3, true);
        ctx.R0 = 0u;
        ctx.N = (int)ctx.R0 < 0;
        ctx.Z = ctx.R0 == 0u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C7B4u, true);
        ctx.R14 = 0x0204782Fu;
        Recomp.PushActiveCall(0x0204782Eu);
        Funcs.FUN_0205C7B4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204782Eu)) {
            return;
        }
    L_0204782E:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047820u, 3, true);
        ctx.R0 = 0u;
        ctx.N = (int)ctx.R0 < 0;
        ctx.Z = ctx.R0 == 0u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C264u, true);
        ctx.R14 = 0x02047835u;
        Recomp.PushActiveCall(0x02047834u);
        Funcs.FUN_0205C264(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047834u)) {
            return;
        }
    L_02047834:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047820u, 6, true);
        // Passes the counter (sp+20) with R1 = 0x020FDB29 and then the total (sp+16) with R1 =
        // 0x020FDB30 to FUN_020B28D8, both times on the buffer at sp+52 that R4 now holds. A loop
        // that ends on its first pass passes 0 and 0.
        ctx.R4 = ctx.R13 + 52u;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020478CCu);
        ctx.R1 = 0x020FDB29u;
        ctx.R2 = Loads.Word(ctx.R13 + 20u);
        uint lhs35 = ctx.R4;
        uint rhs35 = 0u;
        uint res35 = lhs35 + rhs35;
        ctx.N = (int)res35 < 0;
        ctx.Z = res35 == 0u;
        ctx.C = res35 < lhs35;
        ctx.V = (int)((lhs35 ^ res35) & (rhs35 ^ res35)) < 0;
        ctx.R0 = res35;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B28D8u, true);
        ctx.R14 = 0x02047841u;
        Recomp.PushActiveCall(0x02047840u);
        Funcs.FUN_020B28D8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047840u)) {
            return;
        }
    L_02047840:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047840u, 5, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020478D0u);
        ctx.R1 = 0x020FDB30u;
        ctx.R2 = Loads.Word(ctx.R13 + 16u);
        uint lhs36 = ctx.R4;
        uint rhs36 = 0u;
        uint res36 = lhs36 + rhs36;
        ctx.N = (int)res36 < 0;
        ctx.Z = res36 == 0u;
        ctx.C = res36 < lhs36;
        ctx.V = (int)((lhs36 ^ res36) & (rhs36 ^ res36)) < 0;
        ctx.R0 = res36;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B28D8u, true);
        ctx.R14 = 0x0204784Bu;
        Recomp.PushActiveCall(0x0204784Au);
        Funcs.FUN_020B28D8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204784Au)) {
            return;
        }
    L_0204784A:
        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02047840u, 5, true);
        // Loads the incoming argument from sp+40 into R0 and the two words at sp+56 and sp+60
        // (inside the buffer at sp+52) into R1 and R2 for FUN_020A5B2C; R3 ends as sp+64, just
        // past the words read, as after a multi-word load.
        ctx.R3 = ctx.R13 + 56u;
        ctx.R0 = Loads.Word(ctx.R13 + 40u);
        uint argSource = ctx.R3;
        ctx.R1 = Memory.Read32(argSource);
        ctx.R2 = Memory.Read32(argSource + 4u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(argSource, 2, false);
        ctx.R3 = argSource + 8u;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B2Cu, true);
        ctx.R14 = 0x02047855u;
        Recomp.PushActiveCall(0x02047854u);
        Funcs.FUN_020A5B2C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047854u)) {
            return;
        }
    L_02047854:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02047840u, 3, true);
        // FUN_020B2560 gets the buffer at sp+52 as the last call.
        uint lhs37 = ctx.R4;
        uint rhs37 = 0u;
        uint res37 = lhs37 + rhs37;
        ctx.N = (int)res37 < 0;
        ctx.Z = res37 == 0u;
        ctx.C = res37 < lhs37;
        ctx.V = (int)((lhs37 ^ res37) & (rhs37 ^ res37)) < 0;
        ctx.R0 = res37;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560u, true);
        ctx.R14 = 0x0204785Bu;
        Recomp.PushActiveCall(0x0204785Au);
        Funcs.FUN_020B2560(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204785Au)) {
            return;
        }
    L_0204785A:
        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02047840u, 3, true);
        // Returns 1 in R0, drops the 88 bytes of locals and pops R3–R7 and the return address from
        // the six words pushed on entry, taking the same sequential-access saving as the push.
        ctx.R0 = 1u;
        ctx.N = (int)ctx.R0 < 0;
        ctx.Z = ctx.R0 == 0u;
        ctx.R13 = ctx.R13 + 88u;
        uint frame = ctx.R13;
        ctx.R3 = Memory.Read32(frame);
        ctx.R4 = Memory.Read32(frame + 4u);
        ctx.R5 = Memory.Read32(frame + 8u);
        ctx.R6 = Memory.Read32(frame + 12u);
        ctx.R7 = Memory.Read32(frame + 16u);
        uint returnTarget = Memory.Read32(frame + 20u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, false);
        ctx.R13 = frame + 24u;
        Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
        // A popped address equal to the entry link means an ordinary return through the CPSR
        // update below. Any other value is handled here, and an address that is one of the labels
        // in this method jumps straight there.
        if ((returnTarget & ~1u) != resumeAddress) {
            uint target = returnTarget & ~1u;
            switch (target) {
            case 0x020475AAu: goto L_020475AA;
            case 0x020475B0u: goto L_020475B0;
            case 0x020475C8u: goto L_020475C8;
            case 0x020475FAu: goto L_020475FA;
            case 0x020475FEu: goto L_020475FE;
            case 0x0204760Cu: goto L_0204760C;
            case 0x02047612u: goto L_02047612;
            case 0x02047634u: goto L_02047634;
            case 0x0204765Au: goto L_0204765A;
            case 0x0204766Au: goto L_0204766A;
            case 0x0204767Au: goto L_0204767A;
            case 0x0204767Cu: goto L_0204767C;
            case 0x02047686u: goto L_02047686;
            case 0x02047694u: goto L_02047694;
            case 0x020476ACu: goto L_020476AC;
            case 0x020476AEu: goto L_020476AE;
            case 0x02047712u: goto L_02047712;
            case 0x02047722u: goto L_02047722;
            case 0x02047726u: goto L_02047726;
            case 0x0204773Eu: goto L_0204773E;
            case 0x0204777Cu: goto L_0204777C;
            case 0x02047792u: goto L_02047792;
            case 0x02047796u: goto L_02047796;
            case 0x020477C6u: goto L_020477C6;
            case 0x020477D0u: goto L_020477D0;
            case 0x020477D2u: goto L_020477D2;
            case 0x020477E4u: goto L_020477E4;
            case 0x0204780Eu: goto L_0204780E;
            case 0x02047816u: goto L_02047816;
            case 0x02047822u: goto L_02047822;
            }
            // Unsigned subtraction lets one test cover both bounds, since an address below
            // 0x0204754A wraps to a large value. The range 0x0204754A to 0x020478D3 (906 bytes)
            // covers this method's code and its literal words up to 0x020478D0, so a target inside
            // it that is not a listed label raises a jump error naming the method and 0x0204785E.
            if ((returnTarget & ~1u) - 0x0204754Au < 906u) {
                throw Recomp.JumpError("FUN_02047548", 0x0204785Eu, returnTarget);
            }
            // Targets outside the method go through IndirectJump with the popped value, and
            // TailJump then gets the link value saved before that jump together with this method's
            // entry link.
            uint savedLinkRegister = ctx.R14;
            Recomp.IndirectJump(ctx, returnTarget);
            Recomp.TailJump(ctx, savedLinkRegister, resumeAddress);
        }
        // Bit 5 of CPSR is the Thumb state bit. It is cleared and then set from bit 0 of the popped
        // return address, so an odd link value continues in Thumb state.
        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((returnTarget & 1u) << 5), 255);
    }
    }
}
}
