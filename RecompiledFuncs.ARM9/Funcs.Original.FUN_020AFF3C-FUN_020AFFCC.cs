/*
 * Maintains a linked list of nodes chained through offset 40 and an array of 8-byte entries whose
 * base address is at offset 24 and count at offset 36 of a container record. FUN_020AFF3C walks
 * the chain and points each node's offset-24 field into that array, using the node's index at
 * offset 28; static_0_020AFF48 returns at once on an empty chain and otherwise runs that walk.
 * FUN_020AFF50 takes nodes off the head at offset 44 while they meet a bound, and FUN_020AFF8C and
 * FUN_020AFFCC remove an array entry, both ending in FUN_020AA84C. Every function adds emulated
 * cycles to the shared scheduler and runs pending events once NextEvent is reached. On return,
 * each copies bit 0 of the return address into the CPSR Thumb bit.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using LibRecomp;
using LibRecomp.ARM9;
using R = LibRecomp.ARM9.Recomp;
using Mem = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
public static partial class Original {

/// <summary>
/// Walks a chain that starts at R3 and follows the word at offset 40 until it is zero. R3 must be
/// nonzero, because the first node is read before any test. Each node gets word[R0+24] +
/// word[node+28]*8 stored at node+24; for example, a base of 0x1000 and index 3 give 0x1018. The
/// walk ends with R3 = 0 and R1 holding the last pointer stored.
/// </summary>
public static void FUN_020AFF3C(RecompContext ctx) {
    R.NoteEntry(34275132u);
    // Return address at entry with bit 0 cleared, kept so the exit path can tell a normal return
    // from a redirected one.
    uint local_r14_20 = ctx.R14 & 0xfffffffe;
    do {
      // Charges the body's fetch cycles before it runs, so long walks still let HandleEvents
      // advance device timing.
      NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275104u, 2, true) + CPUTiming.FetchCycles(34275136u, 6, true); R.NoteBlock(ctx, 34275132u);
      if(NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { R.HandleEvents(ctx, 34275132u); }
      ctx.R1 = Loads.Word(ctx.R3 + 28);
      ctx.R2 = Loads.Word(ctx.R0 + 24);
      // Index times 8, because each array entry is 8 bytes.
      ctx.R1 = ctx.R1 << 3;
      ctx.R1 = ctx.R2 + ctx.R1;
      Mem.Write32(ctx.R3 + 24, ctx.R1);
      ctx.R3 = Loads.Word(ctx.R3 + 40);
      var rdVal45 = ctx.R3;
      var comparatorVal46 = 0u;
      var subtractVal47 = rdVal45-comparatorVal46;
      // Sets all four flags as a compare of R3 with zero would; only Z ends the loop, but the
      // caller sees the rest.
      ctx.N = (int)subtractVal47 < 0;
      ctx.Z = subtractVal47 == 0;
      ctx.C = rdVal45 >= comparatorVal46;
      ctx.V = (int)((rdVal45 ^ comparatorVal46) & (rdVal45 ^ subtractVal47)) < 0;
      if (ctx.Z) break;
      // A taken back-branch costs jump cycles on top of the fetches.
      NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275132u, true);
    } while(true);
    {NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275136u, 1, true); var v = ctx.R14; NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(v, (v & 1U) != 0); if ((v & 0xfffffffe) != local_r14_20) { if((v & 0xfffffffe)-34275134 < 16) throw R.JumpError("FUN_020AFF3C",34275148, v); var r14 = ctx.R14; R.IndirectJump(ctx, v); R.TailJump(ctx, r14, local_r14_20); } }
    // CPSR bit 5 (Thumb) takes bit 0 of R14, so the caller resumes in the instruction set its
    // return address encodes.
    ctx.WriteCPSR((uint)((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5)), 0xFF);

}

/// <summary>
/// Tests R3 first: a zero chain returns with flags from the compare, and any other value is handed
/// to FUN_020AFF3C.
/// </summary>
public static void static_0_020AFF48(RecompContext ctx) {
    R.NoteEntry(34275144u);
    uint local_r14_20 = ctx.R14 & 0xfffffffe;
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275136u, 2, true); R.NoteBlock(ctx, 34275144u);
    if(NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { R.HandleEvents(ctx, 34275144u); }
    {var rdVal49 = ctx.R3; var comparatorVal50 = 0u; var subtractVal51 = rdVal49-comparatorVal50; ctx.N = (int)subtractVal51 < 0; ctx.Z = subtractVal51 == 0; ctx.C = rdVal49 >= comparatorVal50; ctx.V = (int)((rdVal49 ^ comparatorVal50) & (rdVal49 ^ subtractVal51)) < 0; };
    // The caller's R14 is captured before the call so TailJump can check how the callee came back.
    if(!ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275132u, true); var r14 = ctx.R14; Funcs.FUN_020AFF3C(ctx); R.TailJump(ctx, r14, local_r14_20); return; }
    {NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275136u, 1, true); var v = ctx.R14; NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(v, (v & 1U) != 0); if ((v & 0xfffffffe) != local_r14_20) { if((v & 0xfffffffe)-34275146 < 4) throw R.JumpError("static_0_020AFF48",34275148, v); var r14 = ctx.R14; R.IndirectJump(ctx, v); R.TailJump(ctx, r14, local_r14_20); } }
    ctx.WriteCPSR((uint)((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5)), 0xFF);

}

/// <summary>
/// Drains the list headed at R0+44, with R1 as an unsigned bound. While the head node's offset-24
/// value is at least R1, it calls FUN_020A4174 with node+32 and resets offset 24 to node+32. It
/// then moves the head to the node's offset-40 link and decrements the node's counter at offset 4.
/// When that counter reaches zero, it calls the function stored at offset 8 of the table the node's
/// first word points to, with the node in R0.
/// </summary>
public static void FUN_020AFF50(RecompContext ctx) {
    uint v;
    R.NoteEntry(34275152u);
    uint local_r14_20 = ctx.R14 & 0xfffffffe;
    // A resumed unwind jumps straight to the label for its saved return point, skipping the
    // prologue.
    if (R.HasPendingResume) {
      if (R.TakePendingResume(34275160u)) goto L0;
      if (R.TakePendingResume(34275168u)) goto L1;
      if (R.TakePendingResume(34275198u)) goto L2;
      if (R.TakePendingResume(34275210u)) goto L3;
    }
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275136u, 4, true); R.NoteBlock(ctx, 34275152u);
    if(NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { R.HandleEvents(ctx, 34275152u); }
    var sp = ctx.R13;
    var stack64 = sp-16;
    Mem.Write32(stack64, ctx.R4);
    Mem.Write32(stack64+4, ctx.R5);
    Mem.Write32(stack64+8, ctx.R6);
    Mem.Write32(stack64+12, ctx.R14);
    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(stack64,4,true);
    ctx.R13 = sp-16;
    // R5 keeps the container and R6 the bound, because the calls below take their arguments in R0
    // and R1.
    ctx.R5 = ctx.R0;
    ctx.R6 = ctx.R1;
    // Enters at the loop test, so an empty list or a head below the bound does no work.
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275198u, true); goto L2;
    L0:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275136u, 4, true); R.NoteBlock(ctx, 34275160u);
    if(NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { R.HandleEvents(ctx, 34275160u); }
    ctx.R0 = ctx.R4;
    {var rdVal4 = ctx.R0; var rdVal5 = 0x20u; var addVal6 = rdVal4+rdVal5; ctx.N = (int)addVal6 < 0; ctx.Z = addVal6 == 0; ctx.C = addVal6 < rdVal4; ctx.V = (((rdVal4 ^ addVal6) & (rdVal5 ^ addVal6)) & (1u<<31)) != 0; ctx.R0 = addVal6; };
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
    // The return address has bit 0 set, marking a Thumb return. PushActiveCall and PopActiveCall
    // bracket the call so an unwind can resume at L1.
    ctx.R14 = 34275169u; R.PushActiveCall(34275168u); Funcs.FUN_020A4174(ctx); R.PopActiveCall();
    // During an unwind that this return point does not accept, the function leaves at once without
    // restoring its stack frame.
    if(R.IsUnwinding && !R.TryResumeAt(34275168u)) return;
    L1:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275168u, 7, true);
    ctx.R0 = ctx.R4;
    ctx.R0 = ctx.R0+32;
    // The node's offset-24 pointer is reset to its own offset-32 field.
    Mem.Write32(ctx.R4 + 24, ctx.R0);
    ctx.R0 = Loads.Word(ctx.R4 + 40);
    {var rdVal16 = ctx.R4; ctx.Z = rdVal16 == 0;};
    // Unlinks the node: the container's head becomes the node's offset-40 successor.
    Mem.Write32(ctx.R5 + 44, ctx.R0);
    // Z was set from R4 == 0, so a null node skips the counter step.
    if (ctx.Z) {
      NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275198u, true);
    } else {
      NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275168u, 4, true);
      // Only the decrement that lands exactly on zero leads to the call below; for example, 1
      // becoming 0 triggers it, but 2 becoming 1 does not.
      ctx.R0 = Loads.Word(ctx.R4 + 4);
      {var rdVal12 = ctx.R0; var subtractVal13 = rdVal12-1; ctx.Z = subtractVal13 == 0; ctx.R0 = subtractVal13; };
      Mem.Write32(ctx.R4 + 4, ctx.R0);
      if (!ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275198u, true);
      } else {
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275168u, 4, true);
        {var rdVal6 = ctx.R4; var rdVal7 = 0u; var addVal8 = rdVal6+rdVal7; ctx.N = (int)addVal8 < 0; ctx.Z = addVal8 == 0; ctx.C = addVal8 < rdVal6; ctx.V = (((rdVal6 ^ addVal8) & (rdVal7 ^ addVal8)) & (1u<<31)) != 0; ctx.R0 = addVal8; };
        // The node's first word is a table address, and the word at table offset 8 is the target;
        // LookupFunc maps that emulated address to a recompiled function.
        ctx.R1 = Loads.Word(ctx.R0);
        ctx.R1 = Loads.Word(ctx.R1 + 8);
        {v = ctx.R1; ctx.R14 = 34275199; NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(v, (v & 1U) != 0); }
        ctx.R14 = 34275199; R.LookupFunc(ctx.R1)(ctx);
        if(R.IsUnwinding && !R.TryResumeAt(34275198)) return;
      }
    }
    L2:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275168u, 1, true) + CPUTiming.FetchCycles(34275200u, 2, true);
    // Loop test: reloads the head, and zero ends the loop.
    ctx.R4 = Loads.Word(ctx.R5 + 44);
    {var rdVal22 = ctx.R4; var comparatorVal23 = 0u; var subtractVal24 = rdVal22-comparatorVal23; ctx.N = (int)subtractVal24 < 0; ctx.Z = subtractVal24 == 0; ctx.C = rdVal22 >= comparatorVal23; ctx.V = (int)((rdVal22 ^ comparatorVal23) & (rdVal22 ^ subtractVal24)) < 0; };
    if(ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275210u, true); }
    else {
      NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275200u, 3, true);
      ctx.R1 = Loads.Word(ctx.R4 + 24);
      var rdVal25 = ctx.R1;
      var comparatorVal26 = ctx.R6;
      var subtractVal27 = rdVal25-comparatorVal26;
      ctx.N = (int)subtractVal27 < 0;
      ctx.Z = subtractVal27 == 0;
      ctx.C = rdVal25 >= comparatorVal26;
      ctx.V = (int)((rdVal25 ^ comparatorVal26) & (rdVal25 ^ subtractVal27)) < 0;
      // Carry set means an unsigned head value >= R6, so a bound of 0 takes every node.
      if(ctx.C) { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275160u, true); goto L0; }
    }
    L3:
    while (true) {
      NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34275200u, 1, true);
      var r4 = ctx.R13;
      var stack65 = r4;
      ctx.R4 = Mem.Read32(stack65);
      ctx.R5 = Mem.Read32(stack65+4);
      ctx.R6 = Mem.Read32(stack65+8);
      var r14_65 = Mem.Read32(stack65+12);
      NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(stack65,4,false);
      ctx.R13 = r4+16;
      {v = r14_65; NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(v, (v & 1U) != 0); if ((v & 0xfffffffe) != local_r14_20) {
        // A return address on one of this function's labels continues there. Any other address
        // inside the function's range throws JumpError. An address outside it goes through
        // IndirectJump and TailJump.
        switch(v & 0xfffffffe) { case 34275160: goto L0; case 34275198: goto L2; case 34275210: continue; default: if((v & 0xfffffffe)-34275154 < 58) throw R.JumpError("FUN_020AFF50",34275210, v); var r14 = ctx.R14; R.IndirectJump(ctx, v); R.TailJump(ctx, r14, local_r14_20); break; }
      }}
      break;
    }
    // The Thumb bit comes from the popped return address v, not from R14.
    ctx.WriteCPSR((uint)((ctx.CPSR & ~(1u << 5)) | ((v & 1u) << 5)), 0xFF);

}

/// <summary>
/// Removes an entry from the 8-byte array at container+24, with the container in R0 and the count
/// at +36. A negative R1 counts back from the count, so count 5 and R1 = -2 give a start of 3. A
/// nonnegative R1 gives a start of R1 + word[+40] - 1. While i &lt; count (signed), it calls
/// FUN_020A4174 with the addresses of entries i and i+1; start 3 with count 5 gives the pairs (3,4)
/// and (4,5). It then calls FUN_020AA84C on entry number count and decrements the count.
/// </summary>
public static void FUN_020AFF8C(RecompContext ctx) {
    R.NoteEntry(34275212u);
    uint local_r14_20 = ctx.R14 & 0xfffffffe;
    // A resumed unwind continues at the label for its saved return point.
    if (R.HasPendingResume) {
      if (R.TakePendingResume(34275228u)) goto L0;
      if (R.TakePendingResume(34275234u)) goto L1;
      if (R.TakePendingResume(34275250u)) goto L2;
      if (R.TakePendingResume(34275252u)) goto L3;
      if (R.TakePendingResume(34275268u)) goto L4;
    }
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275200u, 4, true); R.NoteBlock(ctx, 34275212u);
    if(NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { R.HandleEvents(ctx, 34275212u); }
    var sp = ctx.R13;
    var stack66 = sp-16;
    // R3 is pushed along with R4, R5 and LR, giving a 16-byte frame.
    Mem.Write32(stack66, ctx.R3);
    Mem.Write32(stack66+4, ctx.R4);
    Mem.Write32(stack66+8, ctx.R5);
    Mem.Write32(stack66+12, ctx.R14);
    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(stack66,4,true);
    ctx.R13 = sp-16;
    ctx.R5 = ctx.R0;
    {var rdVal31 = ctx.R1; var comparatorVal32 = 0u; var subtractVal33 = rdVal31-comparatorVal32; ctx.N = (int)subtractVal33 < 0; ctx.V = (int)((rdVal31 ^ comparatorVal32) & (rdVal31 ^ subtractVal33)) < 0; };
    // N != V after comparing R1 with zero is the signed less-than test.
    if (ctx.N != ctx.V) { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275228u, true); }
    else {
      NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275200u, 4, true);
      // A nonnegative index is offset by the container's word at +40, minus one.
      ctx.R0 = Loads.Word(ctx.R5 + 40);
      {var rdVal2 = ctx.R1; var addVal3 = rdVal2+ctx.R0; ctx.R0 = addVal3; };
      {var rdVal4 = ctx.R0; var subtractVal5 = rdVal4-1; ctx.R4 = subtractVal5; };
      NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275252u, true); goto L3;
    }
    L0:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275200u, 2, true) + CPUTiming.FetchCycles(34275232u, 1, true);
    ctx.R0 = Loads.Word(ctx.R5 + 36);
    {var rdVal6 = ctx.R0; var rdVal7 = ctx.R1; var addVal8 = rdVal6+rdVal7; ctx.R4 = addVal8; };
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275252u, true); goto L3;
    L1:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275232u, 8, true); R.NoteBlock(ctx, 34275234u);
    if(NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { R.HandleEvents(ctx, 34275234u); }
    {var rdVal13 = ctx.R4; var addVal14 = rdVal13+1; ctx.R1 = addVal14; };
    ctx.R2 = Loads.Word(ctx.R5 + 24);
    // Index times 8 is the byte offset, so R0 addresses entry i and R1 entry i+1.
    ctx.R0 = ctx.R4 << 3;
    ctx.R1 = ctx.R1 << 3;
    {var rdVal15 = ctx.R2; var rdVal16 = ctx.R0; var addVal17 = rdVal15+rdVal16; ctx.R0 = addVal17; };
    {var rdVal18 = ctx.R2; var rdVal19 = ctx.R1; var addVal20 = rdVal18+rdVal19; ctx.N = (int)addVal20 < 0; ctx.Z = addVal20 == 0; ctx.C = addVal20 < rdVal18; ctx.V = (((rdVal18 ^ addVal20) & (rdVal19 ^ addVal20)) & (1u<<31)) != 0; ctx.R1 = addVal20; };
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
    ctx.R14 = 34275251u; R.PushActiveCall(34275250u); Funcs.FUN_020A4174(ctx); R.PopActiveCall();
    if(R.IsUnwinding && !R.TryResumeAt(34275250u)) return;
    L2:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275232u, 1, true);
    {var rdVal26 = ctx.R4; var addVal27 = rdVal26+1; ctx.R4 = addVal27; };
    L3:
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275232u, 3, true);
    ctx.R0 = Loads.Word(ctx.R5 + 36);
    {var rdVal3 = ctx.R4; var rdVal4 = ctx.R0; var subtractVal5 = rdVal3-rdVal4; ctx.N = (int)subtractVal5 < 0; ctx.V = (int)((rdVal3 ^ rdVal4) & (rdVal3 ^ subtractVal5)) < 0; };
    if (ctx.N != ctx.V) {
      NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275234u, true);
      goto L1;
    }
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275232u, 3, true) + CPUTiming.FetchCycles(34275264u, 2, true);
    ctx.R1 = Loads.Word(ctx.R5 + 24);
    // R0 still holds the count, so this addresses entry number count.
    ctx.R0 = ctx.R0 << 3;
    {var rdVal9 = ctx.R1; var rdVal10 = ctx.R0; var addVal11 = rdVal9+rdVal10; ctx.N = (int)addVal11 < 0; ctx.Z = addVal11 == 0; ctx.C = addVal11 < rdVal9; ctx.V = (((rdVal9 ^ addVal11) & (rdVal10 ^ addVal11)) & (1u<<31)) != 0; ctx.R0 = addVal11; };
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34252876u, true);
    ctx.R14 = 34275269u; R.PushActiveCall(34275268u); Funcs.FUN_020AA84C(ctx); R.PopActiveCall();
    if(R.IsUnwinding && !R.TryResumeAt(34275268u)) return;
    L4:
    NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34275264u, 4, true);
    ctx.R0 = Loads.Word(ctx.R5 + 36);
    {var rdVal36 = ctx.R0; var comparatorVal37 = 1u; var subtractVal38 = rdVal36-comparatorVal37; ctx.N = (int)subtractVal38 < 0; ctx.Z = subtractVal38 == 0; ctx.C = rdVal36 >= comparatorVal37; ctx.V = (int)((rdVal36 ^ comparatorVal37) & (rdVal36 ^ subtractVal38)) < 0; ctx.R0 = subtractVal38; };
    Mem.Write32(ctx.R5 + 36, ctx.R0);
    var r13_38 = ctx.R13;
    var stack39 = r13_38;
    ctx.R3 = Mem.Read32(stack39);
    ctx.R4 = Mem.Read32(stack39+4);
    ctx.R5 = Mem.Read32(stack39+8);
    var r14_39 = Mem.Read32(stack39+12);
    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(stack39,4,false);
    ctx.R13 = r13_38+16;
    uint v;
    {v = r14_39; NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(v, (v & 1U) != 0); if ((v & 0xfffffffe) != local_r14_20) {
      switch(v & 0xfffffffe) { case 34275228: goto L0; case 34275234: goto L1; case 34275252: goto L3; default: if((v & 0xfffffffe)-34275214 < 62) throw R.JumpError("FUN_020AFF8C",34275274, v); var r14 = ctx.R14; R.IndirectJump(ctx, v); R.TailJump(ctx, r14, local_r14_20); break; }
    }}
    ctx.WriteCPSR((uint)((ctx.CPSR & ~(1u << 5)) | ((v & 1u) << 5)), 0xFF);

}

/// <summary>
/// Drops the last array entry. It stores count-1 at R0+36 and branches to FUN_020AA84C with R0 =
/// base + (count-1)*8; for example, count 4 gives base + 24. R14 is left untouched, so that
/// function returns directly to this one's caller.
/// </summary>
public static void FUN_020AFFCC(RecompContext ctx) {
    R.NoteEntry(34275276u);
    uint local_r14_20 = ctx.R14 & 0xfffffffe;
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275264u, 8, true); R.NoteBlock(ctx, 34275276u);
    if(NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { R.HandleEvents(ctx, 34275276u); }
    ctx.R1 = Loads.Word(ctx.R0 + 36);
    // Charges the cycles of the literal load that supplies R3.
    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34275292u);
    // FUN_020AA84C's entry address plus 1, so the branch below enters it in Thumb state.
    ctx.R3 = 34252877;
    {var rdVal20 = ctx.R1; var comparatorVal21 = 1u; var subtractVal22 = rdVal20-comparatorVal21; ctx.R2 = subtractVal22; };
    ctx.R1 = Loads.Word(ctx.R0 + 24);
    Mem.Write32(ctx.R0 + 36, ctx.R2);
    ctx.R0 = ctx.R2 << 3;
    {var rdVal23 = ctx.R1; var rdVal24 = ctx.R0; var addVal25 = rdVal23+rdVal24; ctx.N = (int)addVal25 < 0; ctx.Z = addVal25 == 0; ctx.C = addVal25 < rdVal23; ctx.V = (((rdVal23 ^ addVal25) & (rdVal24 ^ addVal25)) & (1u<<31)) != 0; ctx.R0 = addVal25; };
    {var v = ctx.R3; NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(v, (v & 1U) != 0); if ((v & 0xfffffffe) != local_r14_20) { if((v & 0xfffffffe)-34275278 < 18) throw R.JumpError("FUN_020AFFCC",34275290, v); var r14 = ctx.R14; R.IndirectJump(ctx, v); R.TailJump(ctx, r14, local_r14_20); } }
    ctx.WriteCPSR((uint)((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5)), 0xFF);

}

}
}
