/*
 * Emulates two ARM9 Thumb routines on a RecompContext register file. Each fetch, load, store and
 * branch is charged to Scheduler.Cycles, and Recomp.HandleEvents runs whenever the count reaches
 * Scheduler.NextEvent. FUN_020248E4 walks a table of object pointers, calls function pointers
 * reached through each object's first word plus FUN_02026E04 and FUN_02026CE8, and restarts the
 * walk if the halfword at +6 of 0x02121800 changes under it. FUN_02024988 clears what an object's
 * field at +16 points to, overwrites its first word and passes the object to FUN_02024848. Both
 * can be re-entered at labelled addresses while Recomp unwinds.
 */
using System.Runtime;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {

/// <summary>
/// R3–R7 and the return address are saved and restored. R0–R2 are overwritten before they are read,
/// so no register arguments are used. R4 is the table cursor and R7 the remaining entry count.
/// </summary>
public static void FUN_020248E4(RecompContext ctx) {
  {
    Recomp.NoteEntry(0x020248e4u);
    uint lr = ctx.R14 & 0xfffffffe;  // Saved LR for tail call dispatch
    // With a pending resume, control jumps straight to the matching label and skips the prologue,
    // so the stack frame written by an earlier entry is reused from guest memory.
    if (Recomp.HasPendingResume)
    {
    if (Recomp.TakePendingResume(0x02024900u)) goto L02024900;
    if (Recomp.TakePendingResume(0x02024906u)) goto L02024906;
    if (Recomp.TakePendingResume(0x02024916u)) goto L02024916;
    if (Recomp.TakePendingResume(0x02024922u)) goto L02024922;
    if (Recomp.TakePendingResume(0x02024926u)) goto L02024926;
    if (Recomp.TakePendingResume(0x02024930u)) goto L02024930;
    if (Recomp.TakePendingResume(0x0202493au)) goto L0202493a;
    if (Recomp.TakePendingResume(0x02024942u)) goto L02024942;
    if (Recomp.TakePendingResume(0x0202494cu)) goto L0202494c;
    if (Recomp.TakePendingResume(0x02024956u)) goto L02024956;
    if (Recomp.TakePendingResume(0x02024964u)) goto L02024964;
    if (Recomp.TakePendingResume(0x0202496cu)) goto L0202496c;
    if (Recomp.TakePendingResume(0x02024972u)) goto L02024972;
    if (Recomp.TakePendingResume(0x02024978u)) goto L02024978;
    }
    Scheduler.Cycles += 1 + FetchCycles(0x020248e0u, 14, true);
    Recomp.NoteBlock(ctx, 0x020248e4u);
    // Pending scheduler events run before the block body once the cycle budget is spent.
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020248e4u);
    {
      // Pushes R3–R7 and LR as one 24-byte block, lowest register at the lowest address. The 16
      // bytes reserved next hold [sp] element cursor, [sp+4] stride, [sp+8] saved halfword and
      // [sp+12] table base.
      uint old = ctx.R13;
      uint addr = (uint)(ctx.R13 - 24);
      Write32(addr, ctx.R3);
      Write32((addr) + 4, ctx.R4);
      Write32((addr) + 8, ctx.R5);
      Write32((addr) + 12, ctx.R6);
      Write32((addr) + 16, ctx.R7);
      Write32((addr) + 20, ctx.R14);
      Scheduler.Cycles -= SequentialSaving(addr, 6, true);
      ctx.R13 = (uint)(old - 24);
    }
    ctx.R13 = (uint)(ctx.R13 - 16);
    Scheduler.Cycles += ReadWordCycles(0x02024980u);
    ctx.R1 = 0x02121800u;
    ctx.R0 = 12;
    // Turns the signed halfword at +12 into a single bit. For example, 3 gives 1<<3 = 8, which is
    // stored as the halfword at +6. Only R0's low byte is the shift amount, and the store keeps 16
    // bits, so shifts of 16 or more leave 0 there.
    ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
    ctx.R2 = 1;
    Scheduler.Cycles += ReadWordCycles(0x02024984u);
    ctx.R4 = 0x02121adcu;
    ctx.R2 = Shifter.LSL(ctx.R2, ctx.R0 & 0xff);
    Write16(ctx.R1 + 6, (ushort)ctx.R2);
    // Reloads the stored value so [sp+8] holds exactly the 16 bits written. Later blocks compare
    // +6 against it to notice a callee changing it.
    ctx.R0 = Halfword(ctx.R1 + 6);
    Write32((ctx.R13) + 8, ctx.R0);
    {
      // Adding zero is a flag-setting move: R0 = R4, N and Z follow the value, and C and V always
      // end clear.
      uint _tmpx = ctx.R4;
      uint _tmpy = 0;
      uint _result = (uint)(_tmpx + _tmpy);
      ctx.N = (int)_result < 0;
      ctx.Z = _result is 0;
      ctx.C = _result < _tmpx;
      ctx.V = (int)((_tmpx ^ _result) & (_tmpy ^ _result)) < 0;
      ctx.R0 = _result;
    }
    // FUN_020248B4 gets the table base in R0, and its result becomes the count R7. The first test
    // is at the loop check, so a count of 0 runs no entries.
    Scheduler.Cycles += JumpCycles(0x020248b4u, true);
    ctx.R14 = 0x02024901u;
    Recomp.PushActiveCall(0x02024900u);
    Funcs.FUN_020248B4(ctx);
    Recomp.PopActiveCall();
    // After a call, an unwinding Recomp either resumes at this label or abandons the frame by
    // returning.
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02024900u)) return;
    L02024900:
    Scheduler.Cycles += FetchCycles(0x02024900u, 3, true);
    ctx.R7 = ctx.R0;
    Write32((ctx.R13) + 12, ctx.R4);
    Scheduler.Cycles += JumpCycles(0x02024978u, true);
    goto L02024978;
    L02024906:
    Scheduler.Cycles += FetchCycles(0x02024900u, 3, true);
    Recomp.NoteBlock(ctx, 0x02024906u);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02024906u);
    // Each table entry is a word holding an object pointer; a null entry skips straight to the
    // halfword check.
    ctx.R5 = Word(ctx.R4);
    {
      uint _tmp = ctx.R5;
      ctx.Z = _tmp is 0;
    }
    if (ctx.Z) {
      Scheduler.Cycles += JumpCycles(0x02024956u, true);
      goto L02024956;
    }
    Scheduler.Cycles += FetchCycles(0x02024900u, 3, true);
    // Word +20 of the object acts as a busy flag. When it is already nonzero, R0 becomes 1 and the
    // object is skipped, just as if its check call had returned nonzero.
    ctx.R0 = Word(ctx.R5 + 20);
    {
      uint _tmp = ctx.R0;
      ctx.Z = _tmp is 0;
    }
    if (ctx.Z) {
      Scheduler.Cycles += JumpCycles(0x02024916u, true);
    } else {
      Scheduler.Cycles += FetchCycles(0x02024900u, 2, true);
      ctx.R0 = 1;
      Scheduler.Cycles += JumpCycles(0x02024926u, true);
      goto L02024926;
    }
    L02024916:
    Scheduler.Cycles += FetchCycles(0x02024900u, 5, true) + FetchCycles(0x02024920u, 1, true);
    ctx.R0 = 1;
    // Sets the busy flag, then calls the function at offset 8 of the table whose address is the
    // object's first word, passing the object in R0. The flag is cleared on return, and the call's
    // R0 decides the next step.
    Write32(ctx.R5 + 20, ctx.R0);
    {
      uint _tmpx = ctx.R5;
      uint _tmpy = 0;
      uint _result = (uint)(_tmpx + _tmpy);
      ctx.N = (int)_result < 0;
      ctx.Z = _result is 0;
      ctx.C = _result < _tmpx;
      ctx.V = (int)((_tmpx ^ _result) & (_tmpy ^ _result)) < 0;
      ctx.R0 = _result;
    }
    ctx.R1 = Word(ctx.R0);
    ctx.R1 = Word(ctx.R1 + 8);
    uint funcDest_x;
    funcDest_x = ctx.R1;
    ctx.R14 = 0x02024923u;
    Scheduler.Cycles += JumpCycles(funcDest_x, (funcDest_x & 1) != 0);
    ctx.R14 = 0x02024923u;
    Recomp.LookupFunc(funcDest_x)(ctx);
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02024922u)) return;
    L02024922:
    Scheduler.Cycles += FetchCycles(0x02024920u, 2, true);
    ctx.R1 = 0;
    Write32(ctx.R5 + 20, ctx.R1);
    L02024926:
    Scheduler.Cycles += FetchCycles(0x02024920u, 2, true);
    {
      uint _tmp = ctx.R0;
      ctx.Z = _tmp is 0;
    }
    // A nonzero result skips the object; zero leads on to FUN_02026E04 and the per-element loop.
    if (!ctx.Z) {
      Scheduler.Cycles += JumpCycles(0x02024956u, true);
      goto L02024956;
    }
    Scheduler.Cycles += FetchCycles(0x02024920u, 3, true);
    {
      uint _tmpx = ctx.R5;
      uint _tmpy = 0;
      uint _result = (uint)(_tmpx + _tmpy);
      ctx.N = (int)_result < 0;
      ctx.Z = _result is 0;
      ctx.C = _result < _tmpx;
      ctx.V = (int)((_tmpx ^ _result) & (_tmpy ^ _result)) < 0;
      ctx.R0 = _result;
    }
    Scheduler.Cycles += JumpCycles(0x02026e04u, true);
    ctx.R14 = 0x02024931u;
    Recomp.PushActiveCall(0x02024930u);
    Funcs.FUN_02026E04(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02024930u)) return;
    L02024930:
    Scheduler.Cycles += FetchCycles(0x02024920u, 5, true);
    // FUN_02026E04 got the object and returned a pointer to two words: the byte stride (kept at
    // [sp+4]) and the element count (R6). The cursor [sp] starts at the object itself.
    ctx.R1 = Word(ctx.R0);
    Write32(ctx.R13, ctx.R5);
    Write32((ctx.R13) + 4, ctx.R1);
    ctx.R6 = Word((ctx.R0) + 4);
    Scheduler.Cycles += JumpCycles(0x0202494cu, true);
    goto L0202494c;
    L0202493a:
    Scheduler.Cycles += FetchCycles(0x02024920u, 3, true) + FetchCycles(0x02024940u, 1, true);
    Recomp.NoteBlock(ctx, 0x0202493au);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202493au);
    // Calls the function at offset 0 of the table named by the first word at the current element,
    // with the element address in R0.
    ctx.R0 = Word(ctx.R13);
    ctx.R1 = Word(ctx.R0);
    ctx.R1 = Word(ctx.R1);
    uint funcDest_y;
    funcDest_y = ctx.R1;
    ctx.R14 = 0x02024943u;
    Scheduler.Cycles += JumpCycles(funcDest_y, (funcDest_y & 1) != 0);
    ctx.R14 = 0x02024943u;
    Recomp.LookupFunc(funcDest_y)(ctx);
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02024942u)) return;
    L02024942:
    Scheduler.Cycles += FetchCycles(0x02024940u, 5, true);
    // Advances the cursor by the stride and counts down. For example, stride 0x30 and count 3
    // visit object, object+0x30 and object+0x60.
    ctx.R1 = Word(ctx.R13);
    ctx.R0 = Word((ctx.R13) + 4);
    ctx.R6 = (uint)(ctx.R6 - 1);
    ctx.R0 = (uint)(ctx.R1 + ctx.R0);
    Write32(ctx.R13, ctx.R0);
    L0202494c:
    Scheduler.Cycles += FetchCycles(0x02024940u, 2, true);
    {
      // A count of 0 skips every element call.
      uint _tmpx = ctx.R6;
      uint _tmpy = 0;
      uint _result = (uint)(_tmpx - _tmpy);
      ctx.N = (int)_result < 0;
      ctx.Z = _result is 0;
      ctx.C = _tmpx >= _tmpy;
      ctx.V = (int)((_tmpx ^ _tmpy) & (_tmpx ^ _result)) < 0;
    }
    if (!ctx.Z) {
      Scheduler.Cycles += JumpCycles(0x0202493au, true);
      goto L0202493a;
    }
    Scheduler.Cycles += FetchCycles(0x02024940u, 3, true);
    {
      uint _tmpx = ctx.R5;
      uint _tmpy = 0;
      uint _result = (uint)(_tmpx + _tmpy);
      ctx.N = (int)_result < 0;
      ctx.Z = _result is 0;
      ctx.C = _result < _tmpx;
      ctx.V = (int)((_tmpx ^ _result) & (_tmpy ^ _result)) < 0;
      ctx.R0 = _result;
    }
    Scheduler.Cycles += JumpCycles(0x02026ce8u, true);
    ctx.R14 = 0x02024957u;
    Recomp.PushActiveCall(0x02024956u);
    // After the elements, FUN_02026CE8 receives the object pointer.
    Funcs.FUN_02026CE8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02024956u)) return;
    L02024956:
    Scheduler.Cycles += FetchCycles(0x02024940u, 5, true);
    Scheduler.Cycles += ReadWordCycles(0x02024980u);
    ctx.R5 = 0x02121800u;
    // If the halfword at +6 still equals the value saved at entry, the cursor moves to the next
    // entry; otherwise the walk restarts.
    ctx.R0 = Word((ctx.R13) + 8);
    ctx.R1 = Halfword(ctx.R5 + 6);
    {
      uint _tmpx = ctx.R0;
      uint _tmpy = ctx.R1;
      uint _result = (uint)(_tmpx - _tmpy);
      ctx.Z = _result is 0;
    }
    if (!ctx.Z) {
      Scheduler.Cycles += JumpCycles(0x02024964u, true);
    } else {
      Scheduler.Cycles += FetchCycles(0x02024960u, 2, true);
      ctx.R4 = (uint)(ctx.R4 + 4);
      Scheduler.Cycles += JumpCycles(0x02024972u, true);
      goto L02024972;
    }
    L02024964:
    Scheduler.Cycles += FetchCycles(0x02024960u, 4, true);
    // Restarts from the saved table base with a fresh count from FUN_020248B4. The saved halfword
    // is written back to +6 so later checks compare equal again.
    ctx.R4 = Word((ctx.R13) + 12);
    {
      uint _tmpx = ctx.R4;
      uint _tmpy = 0;
      uint _result = (uint)(_tmpx + _tmpy);
      ctx.N = (int)_result < 0;
      ctx.Z = _result is 0;
      ctx.C = _result < _tmpx;
      ctx.V = (int)((_tmpx ^ _result) & (_tmpy ^ _result)) < 0;
      ctx.R0 = _result;
    }
    Scheduler.Cycles += JumpCycles(0x020248b4u, true);
    ctx.R14 = 0x0202496du;
    Recomp.PushActiveCall(0x0202496cu);
    Funcs.FUN_020248B4(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202496cu)) return;
    L0202496c:
    Scheduler.Cycles += FetchCycles(0x02024960u, 3, true);
    ctx.R7 = ctx.R0;
    ctx.R0 = Word((ctx.R13) + 8);
    Write16(ctx.R5 + 6, (ushort)ctx.R0);
    L02024972:
    Scheduler.Cycles += FetchCycles(0x02024960u, 3, true);
    // Both paths decrement here, keeping only the low 16 bits. After a restart, the new count is
    // also reduced by one while R4 stays at the base. A fresh count of 0 wraps: 0 - 1 =
    // 0xFFFFFFFF, and shifting left then right by 16 gives 0xFFFF.
    ctx.R0 = (uint)(ctx.R7 - 1);
    ctx.R0 = (uint)(ctx.R0 << 16);
    ctx.R7 = (uint)(ctx.R0 >> 16);
    L02024978:
    uint funcDest = 0;
    do {
      Scheduler.Cycles += FetchCycles(0x02024960u, 2, true);
      {
        // Loop check: a nonzero count processes the entry at R4, and zero falls through to the
        // epilogue.
        uint _tmpx = ctx.R7;
        uint _tmpy = 0;
        uint _result = (uint)(_tmpx - _tmpy);
        ctx.N = (int)_result < 0;
        ctx.Z = _result is 0;
        ctx.C = _tmpx >= _tmpy;
        ctx.V = (int)((_tmpx ^ _tmpy) & (_tmpx ^ _result)) < 0;
      }
      if (!ctx.Z) {
        Scheduler.Cycles += JumpCycles(0x02024906u, true);
        goto L02024906;
      }
      Scheduler.Cycles += 1 + FetchCycles(0x02024960u, 2, true);
      // Drops the 16-byte locals, then pops R3–R7 and the saved LR; the popped address becomes the
      // branch target.
      ctx.R13 = (uint)(ctx.R13 + 16);
      uint _srcAddr = (uint)(ctx.R13);
      ctx.R3 = Read32((_srcAddr));
      ctx.R4 = Read32((_srcAddr) + 4);
      ctx.R5 = Read32((_srcAddr) + 8);
      ctx.R6 = Read32((_srcAddr) + 12);
      ctx.R7 = Read32((_srcAddr) + 16);
      uint _val = Read32((_srcAddr) + 20);
      Scheduler.Cycles -= SequentialSaving(_srcAddr, 6, false);
      ctx.R13 = ctx.R13 + 24;
      funcDest = _val;
      Scheduler.Cycles += JumpCycles(funcDest, (funcDest & 1) != 0);
      uint andr = funcDest & 0xfffffffe;
      // A target equal to the caller's LR is a normal return. A known label inside this function
      // is jumped to, and any other address in its range raises Recomp.JumpError. Anything outside
      // runs through IndirectJump, then TailJump with the caller's LR.
      if (andr == lr) {
        goto return_jump;
      }
      switch (andr)
      {
        case 0x02024906u: goto L02024906;
        case 0x02024916u: goto L02024916;
        case 0x02024922u: goto L02024922;
        case 0x02024926u: goto L02024926;
        case 0x0202493au: goto L0202493a;
        case 0x02024942u: goto L02024942;
        case 0x0202494cu: goto L0202494c;
        case 0x02024956u: goto L02024956;
        case 0x02024964u: goto L02024964;
        case 0x02024972u: goto L02024972;
        case 0x02024978u: goto L02024978;
        default:
          if (andr >= 0x020248e6u && andr <= 0x02024987u)
              throw Recomp.JumpError("FUN_020248E4", 0x0202497eu, funcDest);
          {
            uint realLr_tail = ctx.R14;
            Recomp.IndirectJump(ctx, funcDest);
            Recomp.TailJump(ctx, realLr_tail, lr);
          }
          goto return_jump;
      }
    } while (true);
    return_jump:
    ;
    // Clears CPSR bit 5 and sets it from bit 0 of the popped return address.
    ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((funcDest & 1) << (int)(5)), 0xff);
    return;
  }
}


/// <summary>
/// Takes an object pointer in R0 and returns a pointer in R0, saving R4 and LR on the guest stack
/// around the work.
/// </summary>
public static void FUN_02024988(RecompContext ctx) {
  {
    Recomp.NoteEntry(0x02024988u);
    uint lr = ctx.R14 & 0xfffffffe;  // Saved LR for tail call dispatch
    // Resume points are the return from FUN_02024848 and the label after the optional clear.
    if (Recomp.HasPendingResume)
    {
    if (Recomp.TakePendingResume(0x02024996u)) goto L02024996;
    if (Recomp.TakePendingResume(0x020249a0u)) goto L020249a0;
    }
    Scheduler.Cycles += FetchCycles(0x02024980u, 5, true);
    Recomp.NoteBlock(ctx, 0x02024988u);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02024988u);
    {
      uint old = ctx.R13;
      uint addr = (uint)(ctx.R13 - 8);
      Write32(addr, ctx.R4);
      Write32((addr) + 4, ctx.R14);
      Scheduler.Cycles -= SequentialSaving(addr, 2, true);
      ctx.R13 = (uint)(old - 8);
    }
    ctx.R4 = ctx.R0;
    // If the word at +16 is a nonzero pointer, the word it points to is set to 0; a null pointer
    // skips the store.
    ctx.R1 = Word((ctx.R4) + 16);
    {
      uint _tmp = ctx.R1;
      ctx.Z = _tmp is 0;
    }
    if (ctx.Z) {
      Scheduler.Cycles += JumpCycles(0x02024996u, true);
    } else {
      Scheduler.Cycles += FetchCycles(0x02024980u, 2, true);
      ctx.R0 = 0;
      Write32(ctx.R1, ctx.R0);
    }
    L02024996:
    Scheduler.Cycles += FetchCycles(0x02024980u, 5, true);
    Scheduler.Cycles += ReadWordCycles(0x020249a4u);
    // Overwrites the object's first word with the fixed address 0x020faa8c before passing the
    // object to FUN_02024848.
    ctx.R0 = 0x020faa8cu;
    Write32(ctx.R4, ctx.R0);
    {
      uint _tmpx = ctx.R4;
      uint _tmpy = 0;
      uint _result = (uint)(_tmpx + _tmpy);
      ctx.N = (int)_result < 0;
      ctx.Z = _result is 0;
      ctx.C = _result < _tmpx;
      ctx.V = (int)((_tmpx ^ _result) & (_tmpy ^ _result)) < 0;
      ctx.R0 = _result;
    }
    Scheduler.Cycles += JumpCycles(0x02024848u, true);
    ctx.R14 = 0x020249a1u;
    Recomp.PushActiveCall(0x020249a0u);
    Funcs.FUN_02024848(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020249a0u)) return;
    L020249a0:
    Scheduler.Cycles += 1 + FetchCycles(0x020249a0u, 2, true);
    {
      // Copies R4, loaded from the incoming R0 before the call, into R0 as the return value, with
      // flags set as a move.
      uint _tmpx = ctx.R4;
      uint _tmpy = 0;
      uint _result = (uint)(_tmpx + _tmpy);
      ctx.N = (int)_result < 0;
      ctx.Z = _result is 0;
      ctx.C = _result < _tmpx;
      ctx.V = (int)((_tmpx ^ _result) & (_tmpy ^ _result)) < 0;
      ctx.R0 = _result;
    }
    // Pops R4 and the saved LR; the popped address is the branch target.
    uint _srcAddr = (uint)(ctx.R13);
    ctx.R4 = Read32((_srcAddr));
    uint _val = Read32((_srcAddr) + 4);
    Scheduler.Cycles -= SequentialSaving(_srcAddr, 2, false);
    ctx.R13 = ctx.R13 + 8;
    uint funcDest = _val;
    Scheduler.Cycles += JumpCycles(funcDest, (funcDest & 1) != 0);
    uint andr = funcDest & 0xfffffffe;
    // A target equal to the caller's LR returns. The one internal label is jumped to, and other
    // in-range addresses raise Recomp.JumpError. Outside addresses go through IndirectJump and
    // TailJump.
    if (andr == lr) {
      goto return_jump;
    }
    switch (andr)
    {
      case 0x02024996u: goto L02024996;
      default:
        if (andr >= 0x0202498au && andr <= 0x020249a7u)
            throw Recomp.JumpError("FUN_02024988", 0x020249a2u, funcDest);
        {
          uint realLr_tail = ctx.R14;
          Recomp.IndirectJump(ctx, funcDest);
          Recomp.TailJump(ctx, realLr_tail, lr);
        }
        goto return_jump;
    }
    return_jump:
    ;
    // CPSR bit 5 is the ARM Thumb state bit, so a popped address with bit 0 set leaves the
    // processor in Thumb state.
    ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((funcDest & 1) << (int)(5)), 0xff);
    return;
  }
}


    }
}
